/*
 * Connects on-screen playback buttons to an FContentPrefab and shows the resulting playback state
 * in the controls. The six button handlers only forward a PlaybackActions value to
 * fContent.CallPlaybackAction. UpdateButtonsStatus takes a state and sets the icon's direction,
 * sprite and fade, the rewind sound, and each button's interactability and visibility. Buttons and
 * sprites are matched by name, so their names must contain the matching action name.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
namespace IFSCL.Programs
{
    public class UiPlaybackControls : MonoBehaviour
    {
        public CanvasGroup canvasGroup;
        public Button[] buttons;
        public Sprite[] playbackSprites;
        public Image playbackIcon;
        public AudioSource rewindSource;
        public FContentPrefab fContent;

        /// <summary>
        /// Each handler passes one action to fContent; the visible controls change only when
        /// UpdateButtonsStatus is called.
        /// </summary>
        public void OnPauseBtn()
        {
            fContent.CallPlaybackAction(PlaybackActions.pause);
        }

        public void OnPlayBtn()
        {
            fContent.CallPlaybackAction(PlaybackActions.play);
        }

        public void OnBackwardsBtn()
        {
            fContent.CallPlaybackAction(PlaybackActions.backwards);
        }

        public void OnForwardsBtn()
        {
            fContent.CallPlaybackAction(PlaybackActions.forwards);
        }

        public void OnFastforwardBtn()
        {
            fContent.CallPlaybackAction(PlaybackActions.fastforward);
        }

        public void OnFastbackwardBtn()
        {
            fContent.CallPlaybackAction(PlaybackActions.fastbackward);
        }

        
        public void UpdateButtonsStatus(PlaybackActions _playbackValue)
        {
            Debug.Log(_playbackValue.ToString());
            
            // Reverse states mirror the icon horizontally, so the same arrow sprite points
            // backwards.
            if (_playbackValue == PlaybackActions.backwards || _playbackValue == PlaybackActions.fastbackward)
            {
                playbackIcon.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
            else
            {
                playbackIcon.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            // Steady states stop the rewind sound. Stepping plays it at pitch 1 and fast modes at
            // 1.5. Each start is at a random whole second from 0 to 19, since Unity's int
            // Random.Range excludes its upper bound.
            switch (_playbackValue)
            {
                case PlaybackActions.play:
                case PlaybackActions.pause:
                case PlaybackActions.resume:
                    rewindSource.Stop();
                    break;
                case PlaybackActions.forwards:
                case PlaybackActions.backwards:
                    rewindSource.Play();
                    rewindSource.time = Random.Range(0, 20);
                    rewindSource.pitch = 1f;
                    break;
                case PlaybackActions.fastbackward:
                case PlaybackActions.fastforward:
                    rewindSource.Play();
                    rewindSource.time = Random.Range(0, 20);
                    rewindSource.pitch = 1.5f;
                    break;
                
            }

            // Play, pause and resume need an exact sprite name such as playback_pause, in any
            // letter case. The moving states accept any sprite whose lower-cased name contains the
            // action name, and the first match wins.
            switch (_playbackValue)
            {
                case PlaybackActions.play:
                case PlaybackActions.pause:
                case PlaybackActions.resume:
                    foreach (Sprite _sprite in playbackSprites)
                    {
                        if (_sprite.name.ToLower() == "playback_" +_playbackValue.ToString().ToLower())
                        {
                            playbackIcon.sprite = _sprite;
                            break;
                        }
                    }
                    break;
                case PlaybackActions.fastbackward:
                case PlaybackActions.fastforward:
                case PlaybackActions.backwards:
                case PlaybackActions.forwards:
                    foreach (Sprite _sprite in playbackSprites)
                    {
                        if (_sprite.name.ToLower().Contains(_playbackValue.ToString()))
                        {
                            playbackIcon.sprite = _sprite;
                            break;
                        }
                    }
                    break;
            }

            // Killing running tweens and resetting to opaque white lets each new state restart the
            // fade. Only the steady states fade the icon out over 3 s; moving states keep it
            // visible.
            playbackIcon.DOKill();
            playbackIcon.color = Color.white;
            if (_playbackValue == PlaybackActions.play ||
                _playbackValue == PlaybackActions.pause ||
                _playbackValue == PlaybackActions.resume)
            {
                playbackIcon.DOFade(0f, 3f);
            }

            // For most states, the button whose name contains the state's name is disabled and all
            // others are enabled. On resume, only buttons whose names contain play stay usable.
            foreach (Button _b in buttons)
            {
                //if the button is a playback one enable/disable it depending  on the state
                switch (_playbackValue)
                {
                    case PlaybackActions.play:
                    case PlaybackActions.pause:
                    case PlaybackActions.forwards:
                    case PlaybackActions.backwards:
                    case PlaybackActions.fastforward:
                    case PlaybackActions.fastbackward:
                        if (_b.name.ToLower().Contains(_playbackValue.ToString()))
                        {
                            _b.interactable = false;
                        }
                        else
                        {
                            _b.interactable = true;
                        }
                        break;
                    case PlaybackActions.resume:
                        if (_b.name.ToLower().Contains("play"))
                        {
                            _b.interactable = true;
                        }
                        else
                        {
                            _b.interactable = false;
                        }
                        break;
                    
                }
                
                //Set activities of play/pause buttons
                if (_b.name.ToLower().Contains("pause"))
                {
                    if (_playbackValue == PlaybackActions.play)
                    {
                        _b.gameObject.SetActive(true);
                    }
                    else
                    {
                        _b.gameObject.SetActive(false);
                    }
                }
                if (_b.name.ToLower().Contains("play"))
                {
                    if (_playbackValue == PlaybackActions.pause
                        || _playbackValue == PlaybackActions.resume
                        || _playbackValue == PlaybackActions.forwards
                        || _playbackValue == PlaybackActions.backwards
                        || _playbackValue == PlaybackActions.fastforward
                        || _playbackValue == PlaybackActions.fastbackward
                    )
                    {
                        _b.gameObject.SetActive(true);
                    }
                    else
                    {
                        _b.gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
