/*
 * Captures a CadControl's shapes and settings as a snapshot that ToBuddyControl later loads into a
 * control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using DalbeTec.Shape;
using DalbeTec.Data;
using DalbeTec.UI;

namespace DalbeTec
{
    public class ShapesCopy
    {
        public List<ShapeSerialization> serialization { get; set; }
        public ConfigFile config { get; set; }

        public ShapesCopy(CadControl control)
        {
            serialization = control.Serialization();
            // Every setting is stored as text through ToString.
            config = new ConfigFile(control.PrestrainUnitSystem.ToString(),
                        control.GridSettings.SpacingX.ToString(), control.GridSettings.SpacingY.ToString(), control.GridSettings.NumX.ToString(), control.GridSettings.NumY.ToString(),
                        control.ProjectInfo.Project, control.ProjectInfo.Company, control.ProjectInfo.Engineer,
                        control.SnapObject.ToString(), control.IsShowGrid.ToString());
            
        }

        public void ToBuddyControl(CadControl control)
        {
            // The target's unit system is saved first and restored last, so it keeps its earlier
            // value whatever reading the config or the shapes sets.
            var aa = control.PrestrainUnitSystem;
            control.Clear(false);
            // The control is cleared, then the config is read before the shapes are deserialized
            // into it.
            control.ReadConfig(config);
            control.DeSerialization(serialization);
            control.Invalidate();
            control.PrestrainUnitSystem = aa;
        }
    }
}
