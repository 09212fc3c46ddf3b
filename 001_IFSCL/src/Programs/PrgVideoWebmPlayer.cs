/*
 * Plays VideoWebmItem content through the window's graph. QueueFile plays an item directly and
 * brings the window to the front if the window is open. Otherwise it stores the item in
 * nextContent and opens the window. Each opening queues the graph's breakdanceVideoItem, and
 * closing stops playback.
 */
using System;
using System.Collections;
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using PathCreation;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace IFSCL.Programs
{
    public sealed class PrgVideoWebmPlayer: Generic_PrgVideo<FVideoWebmPlayerPrefab>
    {
        public GameObject cg;
        private VideoWebmItem fileItem;
        public VideoWebmItem nextContent = null;

        public override void OnGraphCreated()
        {
            // Logs and returns without clearing the info text when no graph exists.
            if (graph == null)
            {
                Debug.LogError("graph is null");
                return;
            }
            RemoveInfoText();
        }

        public override RawImage GetRawImage()
        {
            return graph.rawImage;
        }

        public override UiPlaybackControls GetPlaybackControls()
        {
            return graph.playbackControls;
        }

        public void RemoveInfoText()
        {
            if (graph)
            {
                graph.infoTXT.text = "";
            }
        }

        public void QueueFile(VideoWebmItem item)
        {
            if (fileItem == item && !IsOpen(true))
                return;

            Debug.Log("Queue VideoWebmItem File");
            
            if (IsOpen())
            {
                graph.CallFile(item);
                PushFront();
            }
            else
            {
                nextContent = item;
                Execution();
            }
        }
        public override void OnOpenStarted(bool direct)
        {
            // QueueFile routes this item by IsOpen(), either playing it now or storing it and
            // calling Execution.
            QueueFile(graph.breakdanceVideoItem);
        }
        public override void OnCloseFinished()
        {
            // Stops playback only after the close has finished.
            graph.CallPlaybackAction(PlaybackActions.STOP);
        }
    }
}
