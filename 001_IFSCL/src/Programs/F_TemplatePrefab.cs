/*
 * Empty PrgTelephone-style content prefab bound to Prg_Template.
 */
using UnityEngine;

namespace IFSCL.Programs
{
    public class F_TemplatePrefab : FContentPrefab<Prg_Template>
    {
    }
}
