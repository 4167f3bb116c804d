/*
 * Keeps lineup data for four squad slots and saves it as one comma-separated local file. Each slot
 * holds 18 player IDs, 18 formation values, 18 per-player tactic strings, 2 team tactic values and
 * 9 role values. Each kind lives in its own 2D array indexed [slot, position]. The static
 * m_curIndex picks the slot used by every overload that takes no slot index, and LoadSquad and
 * SaveSquad store which slot is active. Awake allocates the arrays, so no getter or setter works
 * before it runs.
 */
using UnityEngine;
using System;

public class ILSTacticsManager : ILSSingleton<ILSTacticsManager> 
{
	/// <summary>
	/// Static, so the active slot is shared by all instances. LoadSquad sets it from the file.
	/// </summary>
	static public int m_curIndex = 0;
	private const int MAX_SQUAD = 4;
	public int[,] m_aPlayerID;
	public int[,] m_aFMT;
	public string[,] m_aPrivateTactics;
	public int[,] m_aTeamTactics;
	public int[,] m_aTeamRole;

	private bool    m_bLoadSuccess = true;
	// Use this for initialization
	void Awake () 
	{
		m_aPlayerID				= new int[MAX_SQUAD,18];
		m_aFMT						= new int[MAX_SQUAD,18];
		m_aPrivateTactics	        = new string[MAX_SQUAD,18];
		m_aTeamTactics				= new int [MAX_SQUAD,2];
		m_aTeamRole					= new int [MAX_SQUAD,9];

		for (int j=0; j<MAX_SQUAD; ++j)
		{
			for (int i=0; i<18; ++i)
			{
				m_aPlayerID[j,i] = 0;
				m_aFMT[j,i] = 0;
				m_aPrivateTactics[j,i] = "";
			}
			for (int i=0; i<2; ++i)
			{
				m_aTeamTactics[j,i]		= 0;
			}
			for (int i=0; i<9; ++i)
			{
				m_aTeamRole[j,i]				= 0;
			}
		}
	}
	void Start()
	{
	}
	/// <summary>
	/// type is the column, 0 or 1. Values outside that range throw IndexOutOfRangeException.
	/// </summary>
	public void SetTeamTactics(int type, int value)
	{
		m_aTeamTactics[m_curIndex, type] = value;
	}
	public int GetTeamTactics(int type)
	{
		return m_aTeamTactics[m_curIndex, type];
	}
	public int GetTeamTactics( int index, int type )
	{
		return m_aTeamTactics[ index, type ];
	}
	public int GetTeamRole(int roleType)
	{
		return m_aTeamRole[m_curIndex, roleType];
	}
	public int GetTeamRole( int index, int roleType )
	{
		return m_aTeamRole[ index, roleType ];
	}
	public void SetTeamRole(int roleType, int value) 
	{ 
		m_aTeamRole[ m_curIndex, roleType] = value; 
	}
	/// <summary>
	/// Copies the slot's nine roles into a new array, so changing the result leaves the manager
	/// untouched.
	/// </summary>
	public int[] GetTeamRoleArray( int index )
	{
		int[] result = new int[9];
		for ( int i = 0; i < 9; ++i )
		{
			result[i] = m_aTeamRole[index, i];
		}
		return result;
	}
	/// <summary>
	/// Copies the first 18 entries into the active slot and ignores any extra entries. A shorter
	/// array throws partway through, and the entries before that point are already written.
	/// </summary>
	public void SetPlayerID(int[] aPlayerID)
	{
		for (int i=0;i<18;++i)
		{
			m_aPlayerID[m_curIndex,i] = aPlayerID[i];
		}
	}
	public void SetPlayerFormation(int[] aFMT)
	{
		for (int i=0;i<18;++i)
		{
			m_aFMT[m_curIndex,i] = aFMT[i];
		}
	}
	public void SetPlayerTactics(string[] aPrivate)
	{
		for (int i=0;i<18;++i)
		{
			m_aPrivateTactics[m_curIndex,i] = aPrivate[i];
		}
	}
	public void SetTeamTactics(int[] aTactics, int[] aRoleID)
	{
		for (int i=0;i<2;++i)
		{
			m_aTeamTactics[m_curIndex,i] = aTactics[i];
		}
		for (int i=0;i<9;++i)
		{
			m_aTeamRole[m_curIndex,i] = aRoleID[i];
		}
	}
	public void SetPlayerID(int index, int[] aPlayerID)
	{
		for (int i=0;i<18;++i)
		{
			m_aPlayerID[index,i] = aPlayerID[i];
		}
	}
	public void SetPlayerFormation(int index, int[] aFMT)
	{
		for (int i=0;i<18;++i)
		{
			m_aFMT[index,i] = aFMT[i];
		}
	}
	public void SetPlayerTactics(int index, string[] aPrivate)
	{
		for (int i=0;i<18;++i)
		{
			m_aPrivateTactics[index,i] = aPrivate[i];
		}
	}
	public void SetTeamTactics(int index, int[] aTactics, int[] aRoleID)
	{
		for (int i=0;i<2;++i)
		{
			m_aTeamTactics[index,i] = aTactics[i];
		}
		for (int i=0;i<9;++i)
		{
			m_aTeamRole[index,i] = aRoleID[i];
		}
	}
	/// <summary>
	/// Overwrites all four slots from an array with at least 4 rows and 18 columns.
	/// </summary>
	public void SetPlayerID(int[,] aPlayerID)
	{
		for (int j=0;j< MAX_SQUAD;++j)
		{
			for (int i=0;i<18;++i)
			{
				m_aPlayerID[j,i] = aPlayerID[j,i];
			}
		}
	}
	public void SetPlayerFormation(int[,] aFMT)
	{
		for (int j=0;j< MAX_SQUAD;++j)
		{
			for (int i=0;i<18;++i)
			{
				m_aFMT[j,i] = aFMT[j,i];
			}
		}
	}
	public void SetPlayerTactics(string[,] aPrivate)
	{
		for (int j=0;j< MAX_SQUAD;++j)
		{
			for (int i=0;i<18;++i)
			{
				m_aPrivateTactics[j,i] = aPrivate[j,i];
			}
		}
	}
	public void SetTeamTactics(int[,] aTactics, int[,] aRoleID)
	{
		for (int j=0;j< MAX_SQUAD;++j)
		{
			for (int i=0;i<2;++i)
			{
				m_aTeamTactics[j,i] = aTactics[j,i];
			}
		}
		for (int j=0;j< MAX_SQUAD;++j)
		{
			for (int i=0;i<9;++i)
			{
				m_aTeamRole[j,i] = aRoleID[j,i];
			}
		}
	}

	public bool LoadSquad()
	{
		string strDataLoaded = ILSFile.Read("Squad_Local.inl");
		if (strDataLoaded == null)
		{
			return false;
		}

		string delimStr = ",";
		char[] delimiter = delimStr.ToCharArray();
		string[] subString = strDataLoaded.Split(delimiter);
		// Every saved field ends in a comma, so Split yields one trailing empty string, and that
		// string is left out of the count.
		int nTotalCount = subString.Length - 1;
		
		// Each slot has 66 fields: the state word, 18 IDs, 18 formation values, 18 tactic strings,
		// 2 team tactics and 9 roles. A valid file therefore has 264 fields.
		int COUNT = 1 + 18 + 18 + 18 + 2 + 9;
		if (nTotalCount != (COUNT*4))
		{
			Debug.Log("Tactics File Load Failed.");
			return false;
		}

		int nLoadIndex = 0;
		bool bLoadSuccess = true;
		for ( int j = 0; j < MAX_SQUAD; ++j )
		{
			string strState = subString[ nLoadIndex++ ];
			// If no slot is marked ACTIVE, m_curIndex keeps its earlier value. If several are
			// marked, the last one wins.
			if ( strState == "ACTIVE" )
			{
				m_curIndex = j;
			}
			
			for (int i = 0; i < 18; i++)
			{
				// The first ID follows the state's comma and space, so it has a leading space,
				// which Convert.ToInt32 accepts. A non-numeric field throws instead of returning
				// false, and slots read before it have already been overwritten.
				m_aPlayerID[j,i] = System.Convert.ToInt32(subString[nLoadIndex++]);
			}
		
			for (int i = 0; i < 18; i++)
			{
				m_aFMT[j,i] = System.Convert.ToInt32(subString[nLoadIndex++]);
			}
			
			for (int i = 0; i < 18; i++)
			{
				// Tactic strings are stored as read, without trimming.
				m_aPrivateTactics[j,i] = subString[nLoadIndex++];
			}
			
			for (int i = 0; i < 2; i++)
			{
				m_aTeamTactics[j,i] = System.Convert.ToInt32(subString[nLoadIndex++]);
			}
			
			for (int i = 0; i < 9; i++)
			{
				m_aTeamRole[j,i] = System.Convert.ToInt32(subString[nLoadIndex++]);
			}
		}
		return bLoadSuccess;
	}


	public void SaveSquad()
	{
		string strDataWrite = string.Empty;
		for ( int j = 0; j < MAX_SQUAD; ++j )
		{
			// The state word is followed by a comma and a space, unlike every other field.
			strDataWrite += string.Format( "{0}, ", (m_curIndex==j) ? "ACTIVE" : "INACTIVE" );
			for (int i = 0; i < 18; i++)
			{
				strDataWrite += String.Format("{0},", m_aPlayerID[j, i]);
			}
			
			for (int i = 0; i < 18; i++)
			{
				strDataWrite += String.Format("{0},", m_aFMT[j, i]);
			}
			
			for (int i = 0; i < 18; i++)
			{
				strDataWrite += String.Format("{0},", m_aPrivateTactics[j, i]);
			}
			
			for (int i = 0; i < 2; i++)
			{	
				strDataWrite += String.Format("{0},", m_aTeamTactics[j, i]);
			}

			for(int i = 0; i < 9; i++)
			{
				strDataWrite += String.Format("{0},", m_aTeamRole[j, i]);
			}  
		}
		// The written text has exactly 264 commas, which matches LoadSquad's check, as long as no
		// tactic string contains a comma.
		ILSFile.Write("Squad_Local.inl", strDataWrite);
	}
};
