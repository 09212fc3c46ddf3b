/*
 * Declares two enums: the chat tabs, and a three-valued command state.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs {
public enum ChatTab { messages, piecesJointes, contact, addContact }
public enum CmdState { False, True, Continue }
}
