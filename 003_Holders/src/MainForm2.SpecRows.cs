/*
 * Fills a specification grid's row labels from resource strings, with the keys chosen by the
 * current UnitSystem value. Each of the four Add methods picks its label keys in a switch. It then
 * calls SingletonHolder0352.Invoke on the shared columnFilter field, and after that passes its
 * labels one at a time to InstanceHolder109.Invoke together with columnFilter. That makes
 * columnFilter the state all four methods act on, and the order of calls sets the order in which
 * labels reach it. The methods differ in which keys they pick, how many labels they pass, their
 * order and repeats, and whether a fixed closing label is added. BuildSummaryTable instead starts
 * a fresh list from SingletonHolder1072.Invoke, passes four fixed labels to it and returns what
 * BuildTable makes of that list.
 */
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace Holders
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Passes six labels for the current unit system: five labels chosen by UnitSystem, then
        /// one fixed label. The second and fourth labels use the same key in every case, so that
        /// text appears twice.
        /// </summary>
        void AddFullSpecRows()
        {
            // These empty defaults never reach the Invoke calls, because every case, including
            // default, assigns all five variables before the switch ends.
            string firstRow = "";
            string secondRow = "";
            string thirdRow = "";
            string fourthRow = "";
            string fifthRow = "";
            // The keys follow the unit pair. firstRow depends only on the force unit: 19228 for
            // Kip, 19243 for KN, 19256 for LB and 19269 for N. thirdRow and fifthRow depend only
            // on the length unit, so Feet gives 5519 and 16916, Inch 5596 and 16973, M 5660 and
            // 17030, and MM 5720 and 17077. secondRow and fourthRow get a key unique to each of
            // the eight pairs.
            switch (UnitSystem)
            {
                case DalbeTec.UnitSystemWidthGarranix.Kip_Feet:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(16952);
                    thirdRow = ResourceStrings.GetString(5519);
                    fourthRow = ResourceStrings.GetString(16952);
                    fifthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.Kip_Inch:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(17009);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_M:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17060);
                    thirdRow = ResourceStrings.GetString(5660);
                    fourthRow = ResourceStrings.GetString(17060);
                    fifthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_MM:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17113);
                    thirdRow = ResourceStrings.GetString(5720);
                    fourthRow = ResourceStrings.GetString(17113);
                    fifthRow = ResourceStrings.GetString(17077);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Feet:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17132);
                    thirdRow = ResourceStrings.GetString(5519);
                    fourthRow = ResourceStrings.GetString(17132);
                    fifthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Inch:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17151);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(17151);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_M:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17170);
                    thirdRow = ResourceStrings.GetString(5660);
                    fourthRow = ResourceStrings.GetString(17170);
                    fifthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_MM:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17185);
                    thirdRow = ResourceStrings.GetString(5720);
                    fourthRow = ResourceStrings.GetString(17185);
                    fifthRow = ResourceStrings.GetString(17077);
                    break;
                // Any UnitSystem value not listed falls back to exactly the Kip_Inch keys, so it
                // shows Kip_Inch labels.
                default:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(17009);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
            }
            // Runs on columnFilter before any label is passed, so every label call below happens
            // after it.
            SingletonHolder0352.Invoke(columnFilter);
            // Example with UnitSystem set to KN_MM: the labels passed in order come from keys
            // 19243, 17113, 5720, 17113, 17077 and then 5549.
            InstanceHolder109.Invoke(columnFilter, firstRow);
            InstanceHolder109.Invoke(columnFilter, secondRow);
            InstanceHolder109.Invoke(columnFilter, thirdRow);
            InstanceHolder109.Invoke(columnFilter, fourthRow);
            InstanceHolder109.Invoke(columnFilter, fifthRow);
            // This last label uses the same key, 5549, whatever UnitSystem is.
            InstanceHolder109.Invoke(columnFilter, ResourceStrings.GetString(5549));
        }
        /// <summary>
        /// Uses the same keys as AddFullSpecRows but passes secondRow twice, which gives seven
        /// labels instead of six.
        /// </summary>
        void AddFullSpecRowsWithRepeat()
        {
            string firstRow = "";
            string secondRow = "";
            string thirdRow = "";
            string fourthRow = "";
            string fifthRow = "";
            // This switch matches the one in AddFullSpecRows key for key, so any change to one
            // must be copied to the other or the two layouts will disagree.
            switch (UnitSystem)
            {
                case DalbeTec.UnitSystemWidthGarranix.Kip_Feet:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(16952);
                    thirdRow = ResourceStrings.GetString(5519);
                    fourthRow = ResourceStrings.GetString(16952);
                    fifthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.Kip_Inch:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(17009);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_M:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17060);
                    thirdRow = ResourceStrings.GetString(5660);
                    fourthRow = ResourceStrings.GetString(17060);
                    fifthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_MM:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17113);
                    thirdRow = ResourceStrings.GetString(5720);
                    fourthRow = ResourceStrings.GetString(17113);
                    fifthRow = ResourceStrings.GetString(17077);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Feet:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17132);
                    thirdRow = ResourceStrings.GetString(5519);
                    fourthRow = ResourceStrings.GetString(17132);
                    fifthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Inch:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17151);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(17151);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_M:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17170);
                    thirdRow = ResourceStrings.GetString(5660);
                    fourthRow = ResourceStrings.GetString(17170);
                    fifthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_MM:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17185);
                    thirdRow = ResourceStrings.GetString(5720);
                    fourthRow = ResourceStrings.GetString(17185);
                    fifthRow = ResourceStrings.GetString(17077);
                    break;
                default:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(17009);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
            }
            SingletonHolder0352.Invoke(columnFilter);
            InstanceHolder109.Invoke(columnFilter, firstRow);
            InstanceHolder109.Invoke(columnFilter, secondRow);
            // With this repeat and fourthRow using the same key, one label text appears in the
            // second, third and fifth of the seven positions. For Kip_Feet that is key 16952 three
            // times.
            InstanceHolder109.Invoke(columnFilter, secondRow);
            InstanceHolder109.Invoke(columnFilter, thirdRow);
            InstanceHolder109.Invoke(columnFilter, fourthRow);
            InstanceHolder109.Invoke(columnFilter, fifthRow);
            // Closes with the same fixed key 5549 that AddFullSpecRows uses.
            InstanceHolder109.Invoke(columnFilter, ResourceStrings.GetString(5549));
        }
        /// <summary>
        /// Passes four labels with no repeats and no fixed closing label.
        /// </summary>
        void AddShortSpecRows()
        {
            string firstRow = "";
            string secondRow = "";
            string thirdRow = "";
            string fourthRow = "";
            switch (UnitSystem)
            {
                case DalbeTec.UnitSystemWidthGarranix.Kip_Feet:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(16952);
                    thirdRow = ResourceStrings.GetString(5519);
                    // Here fourthRow takes the length-based key that the other methods use for
                    // fifthRow, for example 16916 for Feet. No label uses the pair-specific key a
                    // second time.
                    fourthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.Kip_Inch:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_M:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17060);
                    thirdRow = ResourceStrings.GetString(5660);
                    fourthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_MM:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17113);
                    thirdRow = ResourceStrings.GetString(5720);
                    fourthRow = ResourceStrings.GetString(17077);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Feet:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17132);
                    thirdRow = ResourceStrings.GetString(5519);
                    fourthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Inch:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17151);
                    thirdRow = ResourceStrings.GetString(5596);
                    // Like the other Inch cases, LB_Inch takes 5596 for the third label and 16973
                    // for the fourth, the same length keys that Kip_Inch uses.
                    fourthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_M:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17170);
                    thirdRow = ResourceStrings.GetString(5660);
                    fourthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_MM:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17185);
                    thirdRow = ResourceStrings.GetString(5720);
                    fourthRow = ResourceStrings.GetString(17077);
                    break;
                // Same keys as Kip_Inch, as in the other methods' default cases.
                default:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(5596);
                    fourthRow = ResourceStrings.GetString(16973);
                    break;
            }
            SingletonHolder0352.Invoke(columnFilter);
            // Unlike the other methods, this passes secondRow before firstRow. For N_M the order
            // is keys 17170, 19269, 5660 and 17030.
            InstanceHolder109.Invoke(columnFilter, secondRow);
            InstanceHolder109.Invoke(columnFilter, firstRow);
            InstanceHolder109.Invoke(columnFilter, thirdRow);
            // Ends after four labels. Nothing is passed with key 5549.
            InstanceHolder109.Invoke(columnFilter, fourthRow);
        }
        /// <summary>
        /// Passes six labels. The third label comes from key 19280 in every unit system, the
        /// pair-specific key is passed twice, and there is no fixed closing label.
        /// </summary>
        void AddSpecRowsWithCode()
        {
            string firstRow = "";
            string secondRow = "";
            string thirdRow = "";
            string fourthRow = "";
            string fifthRow = "";
            switch (UnitSystem)
            {
                case DalbeTec.UnitSystemWidthGarranix.Kip_Feet:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(16952);
                    // thirdRow is 19280 in every case, including default, so this label does not
                    // change with UnitSystem.
                    thirdRow = ResourceStrings.GetString(19280);
                    // fourthRow and fifthRow hold the length-based keys that AddFullSpecRows keeps
                    // in thirdRow and fifthRow. For example, Kip_Feet gives 5519 and 16916.
                    fourthRow = ResourceStrings.GetString(5519);
                    fifthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.Kip_Inch:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5596);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_M:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17060);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5660);
                    fifthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_MM:
                    firstRow = ResourceStrings.GetString(19243);
                    secondRow = ResourceStrings.GetString(17113);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5720);
                    fifthRow = ResourceStrings.GetString(17077);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Feet:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17132);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5519);
                    fifthRow = ResourceStrings.GetString(16916);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Inch:
                    firstRow = ResourceStrings.GetString(19256);
                    secondRow = ResourceStrings.GetString(17151);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5596);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_M:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17170);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5660);
                    fifthRow = ResourceStrings.GetString(17030);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_MM:
                    firstRow = ResourceStrings.GetString(19269);
                    secondRow = ResourceStrings.GetString(17185);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5720);
                    fifthRow = ResourceStrings.GetString(17077);
                    break;
                // Falls back to the Kip_Inch keys with 19280 added, as the listed cases do.
                default:
                    firstRow = ResourceStrings.GetString(19228);
                    secondRow = ResourceStrings.GetString(17009);
                    thirdRow = ResourceStrings.GetString(19280);
                    fourthRow = ResourceStrings.GetString(5596);
                    fifthRow = ResourceStrings.GetString(16973);
                    break;
            }
            // Same opening call on columnFilter as in the other three methods.
            SingletonHolder0352.Invoke(columnFilter);
            InstanceHolder109.Invoke(columnFilter, firstRow);
            InstanceHolder109.Invoke(columnFilter, secondRow);
            // secondRow is passed twice in a row, so its label takes the second and third of the
            // six positions. For LB_Feet that is key 17132 twice.
            InstanceHolder109.Invoke(columnFilter, secondRow);
            InstanceHolder109.Invoke(columnFilter, thirdRow);
            InstanceHolder109.Invoke(columnFilter, fourthRow);
            // Ends with the length-based fifthRow. Unlike the full variants, nothing is passed
            // with key 5549.
            InstanceHolder109.Invoke(columnFilter, fifthRow);
        }
        /// <summary>
        /// Builds the summary table from four fixed label keys, 19301, 19392, 19463 and 19570.
        /// These do not depend on UnitSystem and never touch columnFilter.
        /// </summary>
        DataTable BuildSummaryTable()
        {
            // The list comes from SingletonHolder1072.Invoke rather than from columnFilter, so the
            // labels here go only into this list.
            List<string> rows = SingletonHolder1072.Invoke();
            // The four labels are handed over in the order the table's rows are built, so
            // reordering these lines reorders the summary.
            InstanceHolder109.Invoke(rows, ResourceStrings.GetString(19301));
            InstanceHolder109.Invoke(rows, ResourceStrings.GetString(19392));
            InstanceHolder109.Invoke(rows, ResourceStrings.GetString(19463));
            InstanceHolder109.Invoke(rows, ResourceStrings.GetString(19570));
            // Returns whatever BuildTable produces from the finished list. No table is kept by
            // this method.
            return BuildTable(rows);
        }
    }
}
