namespace Eddie
{
	/// <summary>
	/// Lookup channel through which the editor, its property panels and dialogs ask the host
	/// window for data (image list, TOC, paths) and hand it requests (SavePage, AskForPic ...).
	/// </summary>
	public interface IHtmlEditorInfoSource
	{
		object GetHtmlEditorInfoSource(string name, object param);
	}
}
