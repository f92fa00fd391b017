using System.Collections.Generic;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.Shape;

namespace Holders
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Backing field of CurrentFilePath.
        /// </summary>
        string loadedFilePath;

        /// <summary>
        /// One clone per shape of CadView2, made by ReloadShapes.
        /// </summary>
        List<CadShape> shapeCopies = new List<CadShape>();

        /// <summary>
        /// Shows the first panel of layoutSplit for the criteria option that plots the profile,
        /// as TryInitialize does, and hides it for the other.
        /// </summary>
        public void SetOrientation(bool showProfile)
        {
            layoutSplit.Panel1.Visible = showProfile;
        }

        /// <summary>
        /// The unit commands set both views together, and SetUnitSystem already keeps CadView's
        /// unit for the form, so the second view's change needs nothing more.
        /// </summary>
        private void SetSecondaryUnitSystem(UnitSystemWidthGarranix previous, UnitSystemWidthGarranix current)
        {
        }
    }
}
