/// <summary>A record that remembers it was replaced; GetDirty reports that once and clears it.</summary>
public class CDirtyFlag : CMessageBase {
	bool			m_bDirty;

	public	void	SetDirty(){ m_bDirty = true; }

	public	bool	GetDirty(){
		bool bDirty = m_bDirty;
		m_bDirty = false;
		return bDirty;
	}
}
