/*
 * Reveals a label's text one character per frame, either when the object is enabled or when
 * Antimation is called. For right-aligned languages the text is reversed, rewrapped line by line
 * with a width helper, reversed back, and revealed from its end with a right pivot. Otherwise it
 * is revealed from the start with a left pivot. Once the text is fully shown, an optional target
 * receives a message after a delay.
 */
using System.Collections;
using UnityEngine;

public class ILSLabelAnim : MonoBehaviour
{
	public UILabel NGUILabel;

	string Text;
	int currentLength;

	public GameObject EventTarget;
	public string FunctionName;
	public float EventDelayTime;
	public float CharPerSecond = 1f;

	public bool isStartAnimation = true;

	void Awake ()
	{
		if (NGUILabel == null)
		{
			NGUILabel = GetComponent<UILabel>();
		}
	}

	void OnEnable ()
	{
		if ( isStartAnimation )
		{
			Antimation();
		}
	}

	public void Antimation()
	{
		// The label's current text becomes the source. The coroutines are started by name so that
		// StopCoroutine can cancel a run already in progress.
		Text = NGUILabel.text;

		if ( ILSDataManager.IsAlignRight() )
		{
			StopCoroutine("AnimateTextTaypingReverse");
			StartCoroutine("AnimateTextTaypingReverse");
		}
		else
		{
			StopCoroutine("AnimateTextTayping");
			StartCoroutine("AnimateTextTayping");
		}
	}

	IEnumerator AnimateTextTaypingReverse()
	{
		NGUILabel.text = string.Empty;
		currentLength = 0;

		// Reverses character by character, for example "abc" becomes "cba".
		for( int i = Text.Length-1; i >= 0; --i )
		{
			NGUILabel.text += Text[i];
		}

		Debug.Log(string.Format( "텍스트 : {0}", NGUILabel.text ));

		if( !string.IsNullOrEmpty(NGUILabel.text) )
		{
			string[] lines = NGUILabel.text.Split('\n');
			
			string resultString = string.Empty;
			
			for (int i = 0; i < lines.Length; ++i)
			{
				for (int x = 0; x < lines[i].Length; ) 
				{
					// checkcount is the number of trailing characters, from x, that the helper
					// reports for a width of 50. The chunk taken is everything before them, and it
					// is cut at its last space only when some text was left over.
					int checkcount = ILSGlobal.CalculateOffsetToFit(lines[i].Substring(x), 50f);
					
					string resultSubString = string.Format("{0}", lines[i].Substring( x, lines[i].Length - checkcount - x));
					
					int lastIdxSpace = checkcount == 0 ? -1 : resultSubString.LastIndexOf(' ');
					
					if( lastIdxSpace == -1 )
					{
						resultString += resultSubString;
						x += lines[i].Length - checkcount - x;
					}
					else
					{
						resultString += string.Format( "{0}", lines[i].Substring(x, lastIdxSpace) );
						x += lastIdxSpace + 1;
					}
					
					// When three or fewer characters remain after the chunk, they are appended to
					// it instead of starting another line. Otherwise a line break follows if the
					// chunk was cut.
					if( x >= lines[i].Length - 3 )
					{
						resultString += string.Format( "{0}", lines[i].Substring(x, lines[i].Length - x) );
						x += lines[i].Length - x;
					}
					else
					{
						if( checkcount != 0 )
						{
							resultString += string.Format( "\n" );
						}
					}
				}

				// After each source line, the label is rewritten with the whole accumulated result
				// reversed back.
				NGUILabel.text = string.Empty;
				for( int x = resultString.Length-1; x >= 0; --x )
				{
					NGUILabel.text += resultString[x];
				}

				if( i != lines.Length - 1 )
				{
					resultString += string.Format( "\n" );
				}
			}
		}

		Text = NGUILabel.text;
		NGUILabel.text = string.Empty;
		NGUILabel.pivot = UIWidget.Pivot.Right;

		currentLength = Text.Length;

		while (true)
		{
			// The reveal grows from the end: for "abcd" the label shows "d", "cd", "bcd", then
			// "abcd" on successive frames.
			if (currentLength > 0) currentLength--;

			NGUILabel.text = Text.Substring( currentLength, Text.Length-currentLength );

			if (currentLength == 0)
			{
				// The message is sent only when a non-zero delay is set.
				if( EventTarget != null && EventDelayTime != 0 )
				{
					yield return new WaitForSeconds( EventDelayTime );
					EventTarget.SendMessage( FunctionName );
				}
				break;
			}

			yield return null;
		}
	}

	IEnumerator AnimateTextTayping()
	{
		currentLength = 0;
		NGUILabel.text = string.Empty;
		NGUILabel.pivot = UIWidget.Pivot.Left;

		while (true)
		{
			// Adds one more character per frame; an empty text finishes on the first pass.
			if (currentLength < Text.Length) currentLength++;

			NGUILabel.text = Text.Substring( 0, currentLength );

			if (currentLength == Text.Length)
			{
				if( EventTarget != null && EventDelayTime != 0 )
				{
					yield return new WaitForSeconds( EventDelayTime );
					EventTarget.SendMessage( FunctionName );
				}
				break;
			}
			yield return null;
		}
	}
}
