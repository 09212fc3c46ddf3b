/*
 * Fills a diary viewer's text box from a diary file. A null file shows a placeholder. Otherwise
 * the file is marked read and the date heading is written. Each translated paragraph is then
 * appended, either as it is or replaced by random characters when the file is cyphered.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IFSCL.Database;
using IFSCL.UI;

namespace IFSCL
{
	public class FDiaryTextViewerPrefab : Programs.FContentPrefab<Programs.PrgDiaryTextViewer>
	{
		public TextMeshProUGUI contentTXT;
		public GameObject cypheredFeedback;

		#region SetupFromFile
		public void SetupFromFile(TextDiaryFile diaryFile, bool direct = false)
		{
			if (diaryFile == null)
			{
				contentTXT.text = "no diary content";
				cypheredFeedback.SetActive(false);
				return;
			}

			// The border highlight runs only when the viewer is already open and the caller did
			// not pass direct.
			if (this.logicAction.IsOpen(false) && !direct)
			{
				this.logicAction.DoHighlightBorder();
			}
			diaryFile.GetFileRef().needsReading = false;
			Programs.DesktopFolder.OnNewFileRead(FolderType.diaryContent);

			//update textMesh text :
			contentTXT.text = diaryFile.GetDate().ToLongDateString().ToUpper();
			cypheredFeedback.SetActive(diaryFile.GetFileRef().cyphered);

			//display paragraphes :
			if (diaryFile.GetFileRef().cyphered == true)
			{
				for (int i = 0; i < diaryFile.GetTotalParagraphes(); i++)
				{
					try
					{
						// The scrambled text is twice the paragraph's length, so 100 characters
						// show as 200 random ones. A failing paragraph is reported and skipped,
						// and later paragraphs still append.
						contentTXT.text += "\n\n" + RandomStringGenerator(diaryFile.GetParagraphTranslated(i).Length * 2);
					}
					catch (System.Exception e)
					{
						MSG.AffCriticalInfo("issue on translating diaryFile " + diaryFile.name, null, true);
					}
				}
			}
			else
			{
				for (int i = 0; i < diaryFile.GetTotalParagraphes(); i++)
				{
					try
					{
						contentTXT.text += "\n\n" + diaryFile.GetParagraphTranslated(i);
					}
					catch (System.Exception e)
					{
						MSG.AffCriticalInfo("issue on translating diaryFile " + diaryFile.name, null, true);
					}
				}
			}
		}
		#endregion

		public void Event_OnCypheredClick()
		{
			BubbleThoughtManager.Call(BubbleT.dontNeedToDecrypt, "", "", "", "");
		}

		string RandomStringGenerator(int totalLength)
		{
			// Random.Range on ints excludes its upper bound, so every index stays inside this
			// pool. A length of zero returns an empty string.
			string characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890 !ù$^éç_è-)àç zertyuiopqsdfghjklmwxcvbn";

			string randomString = "";
			for (int i = 0; i < totalLength; i++)
			{
				randomString += characters[Random.Range(0, characters.Length)];
			}
			return randomString;
		}
	}
}
