// Stand-in for OLE's IFontDisp interface, with the members the library calls.
namespace stdole
{
	/// <summary>
	/// A font's name, size and style.
	/// </summary>
	public interface IFontDisp
	{
		string Name { get; set; }
		decimal Size { get; set; }
		bool Bold { get; set; }
		bool Italic { get; set; }
		bool Underline { get; set; }
		bool Strikethrough { get; set; }
	}
}
