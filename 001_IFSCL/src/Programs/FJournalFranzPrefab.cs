/*
 * Shows Franz's diary files as buttons and marks the one last read. PostInit gathers the buttons
 * of each container, and UpdateButtons pairs them in container order with VideoDiaryFile.liste.
 * Update moves selectionOutline onto the button that holds the file VideoPlayer3D read last.
 */
using IFSCL.AbstractWorld;
using IFSCL.Database;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FJournalFranzPrefab : FContentPrefab<PrgJournalFranz> {
		public GameObject[] FileContainers;
		public Sprite fileCypheredSprite;
		public Sprite fileVideoSprite;
		public Sprite filePhotoSprite;
		public List<FranzFileButton[]> listeFileBar = new List<FranzFileButton[]>();
		public GameObject selectionOutline;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);

			listeFileBar.Clear();
			// Inactive buttons are included, so hidden containers keep their places in the
			// numbering.
			foreach(GameObject g in FileContainers)
				listeFileBar.Add(g.GetComponentsInChildren<FranzFileButton>(true));
		}

        public void UpdateButtons()
        {
            // Button k gets entry k of VideoDiaryFile.liste only if that entry exists and comes
            // from Franz; otherwise the button is emptied, locked and shown as cyphered. A
            // cyphered Franz file stays locked with multiplier 1, and a readable one unlocks with
            // multiplier 3 and the video sprite.
            void SetupButton(FranzFileButton button, int _fileIndex)
            {
                ColorBlock cb = button.colors;
                VideoDiaryFile[] DSDE = VideoDiaryFile.liste;
                if (_fileIndex < DSDE.Length && DSDE[_fileIndex].source == DiarySource.Franz)
                {
                    button.SetDiaryFile(DSDE[_fileIndex]);

                    var cyph = DSDE[_fileIndex].GetFileRef().cyphered;
                    cb.colorMultiplier = cyph ? 1 : 3;
                    button.SetSprite(cyph ? fileCypheredSprite : fileVideoSprite);
                    button.SetLockedStatus(cyph);
                }
                else
                {
                    button.SetDiaryFile(null);
                    cb.colorMultiplier = 1;
                    button.SetSprite(fileCypheredSprite);
                    button.SetLockedStatus(true);
                }

                // ColorBlock is a struct, so the edited copy must be assigned back.
                button.colors = cb;
            }
            var i = 0;

            foreach(var x in listeFileBar.SelectMany(x => x))
            {
                SetupButton(x, i);
                i++;
            }
        }

        private void Update()
        {
            var file = VideoPlayer3D.Instance.latestDiaryFileRead;
            if(file == null) return;
            foreach (var buttonBar in listeFileBar)
            {
                foreach (var button in buttonBar)
                {
                    // Stops at the first matching button; if none matches, the outline stays where
                    // it was.
                    if(file != button.diaryFile) continue;
                    selectionOutline.transform.SetParent(button.transform);
                    selectionOutline.transform.localPosition = Vector3.zero;
                    return;
                }
            }
        }

        public void playRevelationSound() {
			PlayOneShot(Singleton<IFSCL.BanqueSonore>.Instance.data.sonJournalFH_revelationFichiers);
		}
	}
}
