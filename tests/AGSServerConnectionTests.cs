/*
 * Checks AGSServerConnection against TestServer's host: which hosts and identities connect, which
 * services and types are listed, data frames of map services, pooling, a connection with user
 * info, and a binary-serialized connection that must connect again.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using ESRI.ArcGIS.ADF.Connection.AGS;
using Xunit;

namespace ESRI.ArcGIS.ADF.Connection.Tests
{
	public class AGSServerConnectionTests
	{
		[Fact]
		public void ConnectReachesOnlyTheStartedHost()
		{
			using (AGSServerConnection connection = TestServer.Connect())
				Assert.True(connection.IsConnected);
			// An identity without a user name connects without impersonation.
			using (AGSServerConnection connection = new AGSServerConnection(TestServer.Host, new Identity("", "", ""), true))
				Assert.True(connection.IsConnected);
			// A host the server was not started on gives IsConnected false, with no exception
			// thrown.
			using (AGSServerConnection connection = new AGSServerConnection("otherhost", null, true))
				Assert.False(connection.IsConnected);
		}

		[Fact]
		public void ConnectRejectsAWrongPasswordAndAnEmptyHost()
		{
			IServerConnectionFactory factory = new AGSServerConnectionFactory();
			// A wrong password is reported as ImpersonationException with this fixed message; an
			// empty host throws ServerHostNullException instead.
			ImpersonationException ex = Assert.Throws<ImpersonationException>(() => factory.CreateServerConnection(TestServer.Host, new Identity("viewer", "wrong", "GIS")));
			Assert.Equal("The server could not authenticate the supplied identity.", ex.Message);
			Assert.Throws<ServerHostNullException>(() => factory.CreateServerConnection("", new Identity("viewer", "secret", "GIS")));
		}

		[Fact]
		public void GetServerObjectNamesListsStartedServicesWithTheirExtensions()
		{
			using (AGSServerConnection connection = TestServer.Connect())
			{
				ServerObjectName[] all = connection.GetServerObjectNames();
				// Rivers is absent here though GetServiceTypes still finds it, so stopped services
				// are left out of the listing.
				Assert.Equal(new[] { "World/MapServer", "Cities/MapServer", "Cities/GeocodeServer", "Buffer/GPServer" }, all.Select(n => n.Name + "/" + n.Type));
				Assert.Equal(new[] { "WMSServer", "KmlServer" }, all[0].Extensions.Cast<string>());
				// A service without extensions gives an empty collection, not null.
				Assert.Empty(all[1].Extensions);

				ServerObjectName[] maps = connection.GetServerObjectNames("MapServer");
				// The type filter keeps one entry per map service; the Cities GeocodeServer is
				// dropped.
				Assert.Equal(new[] { "World", "Cities" }, maps.Select(n => n.Name));
			}
		}

		[Fact]
		public void GetDataFramesFromMapServerObjectNamesTheDataFrames()
		{
			using (AGSServerConnection connection = TestServer.Connect())
			{
				Assert.Equal(new[] { "Streets", "Parcels" }, connection.GetDataFramesFromMapServerObject("Cities"));
				Assert.Equal(new[] { "Streets", "Parcels" }, connection.GetDataFramesFromMapServerObject("Cities", true));
				Assert.Equal(new[] { "Layers" }, connection.GetDataFramesFromMapServerObject("World"));
				// With the second argument true, World gives "(default)" in place of its single
				// data frame, while Cities keeps both names.
				Assert.Equal(new[] { "(default)" }, connection.GetDataFramesFromMapServerObject("World", true));
				ArgumentNullException ex = Assert.Throws<ArgumentNullException>(() => connection.GetDataFramesFromMapServerObject(""));
				// An empty name is rejected, naming the parameter serverObject.
				Assert.Equal("serverObject", ex.ParamName);
			}
		}

		[Fact]
		public void GetServiceTypesFindsEveryTypeOfAName()
		{
			using (AGSServerConnection connection = TestServer.Connect())
			{
				Assert.Equal(new[] { "MapServer", "GeocodeServer" }, connection.GetServiceTypes("Cities"));
				Assert.Equal(new[] { "MapServer" }, connection.GetServiceTypes("Rivers"));
				// An unknown name yields an empty array, not an exception.
				Assert.Empty(connection.GetServiceTypes("Nowhere"));
			}
		}

		[Fact]
		public void IsServerObjectPooledReadsTheConfiguration()
		{
			using (AGSServerConnection connection = TestServer.Connect())
			{
				Assert.True(connection.IsServerObjectPooled(new ServerObjectName("World", "MapServer")));
				Assert.False(connection.IsServerObjectPooled("Cities", "MapServer"));
			}
		}

		[Fact]
		public void ConnectionWithUserInfoAsksTheManagerForThatUser()
		{
			// The third argument is user info; the same four started services are listed.
			using (AGSServerConnection connection = new AGSServerConnection(TestServer.Host, null, "viewer", true))
				Assert.Equal(4, connection.GetServerObjectNames().Length);
		}

		[Fact]
		public void DeserializedConnectionConnectsAgain()
		{
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			using (AGSServerConnection connection = TestServer.Connect())
				formatter.Serialize(stream, connection);
			stream.Position = 0;
			using (AGSServerConnection copy = (AGSServerConnection)formatter.Deserialize(stream))
			{
				// A deserialized copy starts unconnected, and Connect then reaches the server, so
				// host and identity survive serialization.
				Assert.False(copy.IsConnected);
				copy.Connect();
				Assert.True(copy.IsConnected);
			}
		}
	}
}
