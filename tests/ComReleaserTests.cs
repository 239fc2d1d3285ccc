/*
 * Checks that ComReleaser tolerates a second Dispose, first explicit, then by using.
 */
using ESRI.ArcGIS.ADF;
using Xunit;

namespace ESRI.ArcGIS.ADF.Connection.Tests
{
	public class ComReleaserTests
	{
		[Fact]
		public void DisposeMayBeCalledAgainInsideUsing()
		{
			using (ComReleaser releaser = new ComReleaser())
			{
				releaser.ManageLifetime(new object());
				releaser.Dispose();
			}
		}
	}
}
