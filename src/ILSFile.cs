/*
 * Saves and loads one line of text in a file whose folder depends on the platform, and reads text
 * assets from Resources. Every method swallows exceptions, so a failed write passes silently and a
 * failed read returns null.
 */
using UnityEngine;
using System.IO;
using System;

public class ILSFile : MonoBehaviour 
{
	// Code to write File
	public static void Write(string a_szFileName, string a_szData)
	{
		try
		{
			string szFilePath = GetPathForDocumentsFile(a_szFileName);
			
			// FileMode.Create replaces any existing content, and WriteLine adds a trailing newline
			// that Read's ReadLine drops again.
			FileStream oFileStream = new FileStream(szFilePath, FileMode.Create, FileAccess.Write);
			StreamWriter m_oStreamWriter = new StreamWriter(oFileStream);
			
			m_oStreamWriter.WriteLine(a_szData);
			m_oStreamWriter.Close();
			
			oFileStream.Close();
		}
		catch(Exception)
		{
		}
	}
	
	// Code to read file
	public static string Read(string a_szFileName)
	{
		try
		{
			string szFilePath = GetPathForDocumentsFile(a_szFileName);
			
			if(File.Exists(szFilePath)) 
			{
				FileStream  oFileStream = new FileStream(szFilePath, FileMode.Open, FileAccess.Read);
				StreamReader m_oStreamReader = new StreamReader(oFileStream);
				
				string szData  = null;
				// Only the first line is returned, so data containing line breaks comes back cut
				// short; an empty file yields null.
				szData = m_oStreamReader.ReadLine();			
				
				m_oStreamReader.Close();
				
				oFileStream.Close();
				
				return szData;
			}
		}
		catch(Exception)
		{
		}
		
		return null;
	}


	//1. Resources에 있는 파일을 읽어드림..
	public static string ResourcesRead(string a_szFileName)
	{
		try
		{
			TextAsset txt = (TextAsset)Resources.Load(a_szFileName, typeof(TextAsset));
			
			// A missing asset, or one that isn't a TextAsset, leaves txt null, so control falls
			// through to return null.
			if(txt)
			{
				string content = txt.text;
				
				//txt의 데이터를 읽음..!!
				
				return content;
			}
		}
		catch(Exception)
		{
		}


		return null;
	}
	
	
	
	public static string GetPathForDocumentsFile(string a_szFileName)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			string szPath = Application.persistentDataPath;
			// Drops the last segment of persistentDataPath, so the file sits in its parent folder;
			// for example "/a/b/files" becomes "/a/b".
			szPath = szPath.Substring(0, szPath.LastIndexOf('/'));
			return Path.Combine(szPath, a_szFileName);
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			string szPath = Application.persistentDataPath;			
			szPath = szPath.Substring(0, szPath.LastIndexOf('/'));
			return Path.Combine(Path.Combine(szPath, "Documents"), a_szFileName);
		}
		else
		{
			// On other platforms the file goes in the parent of dataPath.
			string szPath = Application.dataPath;			
			szPath = szPath.Substring(0, szPath.LastIndexOf('/'));			
			return Path.Combine(szPath,  a_szFileName);
		}
	}
}
