/*
 * Declares the menu type values and the secondary menu entries, which end with a none entry.
 */
using UnityEngine;

namespace IFSCL {
public enum TypeMenu { principal, secondaire, secondaireD, maze }
public enum SecondaryMenu { emplacement, lyokowarriors, monsters, overvehicules, actions, strategies, cibleAllies, cibleEnnemis, combo, podsMenu, none }
}
