namespace Varsity.ILSUtility
{
	/// <summary>A note on a declaration, kept for tools that read it.</summary>
	public class CommentAttribute : System.Attribute
	{
		public readonly string	m_szComment;

		public CommentAttribute(string szComment) { m_szComment = szComment; }
	}
}
