/*
 * A serializable snapshot of one program's state, all set by the constructor: an identifier,
 * position, anchor, reduced-size flag, ocs, installed flag and auto-saved values. It keeps the
 * given dictionary itself, not a copy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL
{
	[Serializable]
	public class PrgSubData
	{
		public string wUUID;
		public Vector3 pos;
		public Vector2 anchorPos;
		public bool tailleReduite;
		public int ocs;
		public bool installed;
		public Dictionary<string, object> _autoSaved;

		public PrgSubData(string _wUUID, Vector3 _pos, Vector2 _anchorPos, bool _tailleReduite, int _ocs, bool _installed, Dictionary<string, object> _autoSaved)
		{
			wUUID = _wUUID;
			pos = _pos;
			anchorPos = _anchorPos;
			tailleReduite = _tailleReduite;
			ocs = _ocs;
			installed = _installed;
			this._autoSaved = _autoSaved;
		}
	}
}
