using System;
using System.Collections.Generic;

namespace Holders
{
    /// <summary>
    /// The numeric table of part 003: every number the code reads by offset through CodeTable.
    /// The table itself is not in the repository, so each value here was worked out from the one
    /// place that reads it: the caller, its comments, the Windows Forms designer's conventions
    /// (InitializeComponent sets properties in alphabetical order; AutoScaleDimensions 6F, 13F,
    /// AutoScaleMode.Font and a plain layout in which every control shows) and what the code
    /// needs to work. GetInt, GetInt32, GetValue and Resolve read 4-byte integers, GetSingle and
    /// GetFloat floats, GetDouble and GetNumber doubles. An offset not in the table throws
    /// KeyNotFoundException. IsReadOnly (offset 10864) stays 0: the edition gate stays in force.
    /// Integer entries are written as offset, value pairs.
    /// </summary>
    public static class CodeTable
    {
        private static readonly Dictionary<int, int> ints = Pairs(new int[] {
            // MainForm.InitializeComponent, the dialogs' base: fixed dialog centred on its owner
            8, 1, 12, 284, 16, 261, 24, 0, 28, 3, 32, 0, 36, 3, 40, 3, 44, 3, 48, 3, 52, 3, 56, 0, 60, 0,
            64, 0, 68, 0, 72, 4, 76, 0,
            // GridSettingsForm.BindSettings, saveButton_Click, cancel: length factor 1 both ways; mode
            // radio follows the grid; first mode shows the grid; hiding closes
            80, 1, 84, 1, 88, 1, 92, 1, 96, 1, 100, 1, 104, 1, 108, 0, 112, 0, 116, 0,
            // GridSettingsForm length boxes: at most 1000 grid lines; warning, and an error for unreadable
            // text
            120, 1000, 124, 0, 128, 48, 132, 0, 136, 16, 140, 1000, 144, 0, 148, 48, 152, 0, 156, 16,
            // GridSettingsForm mode radios: the first mode enables the four boxes, the second disables them
            160, 1, 164, 1, 168, 1, 172, 1, 176, 0, 180, 0, 184, 0, 188, 0,
            // GridSettingsForm.InitializeComponent: radios on top, four label and box rows, buttons at the
            // bottom
            192, 1, 196, 12, 200, 43, 204, 35, 208, 13, 212, 2, 216, 1, 220, 12, 224, 69, 228, 35, 232, 13,
            236, 4, 240, 1, 244, 12, 248, 95, 252, 35, 256, 13, 260, 6, 264, 1, 268, 130, 272, 40,
            276, 120, 280, 20, 284, 3, 288, 1, 292, 130, 296, 92, 300, 120, 304, 20, 308, 7, 312, 1,
            316, 130, 320, 66, 324, 120, 328, 20, 332, 5, 336, 10, 340, 116, 344, 170, 348, 75, 352, 23,
            356, 11, 360, 1, 364, 10, 368, 197, 372, 170, 376, 75, 380, 23, 384, 12, 388, 1, 392, 1,
            396, 130, 400, 118, 404, 120, 408, 20, 412, 9, 416, 1, 420, 12, 424, 121, 428, 35, 432, 13,
            436, 8, 440, 1, 444, 12, 448, 147, 452, 35, 456, 13, 460, 10, 464, 1, 468, 1, 472, 12, 476, 12,
            480, 85, 484, 17, 488, 0, 492, 1, 496, 1, 500, 1, 504, 150, 508, 12, 512, 85, 516, 17, 520, 1,
            524, 1, 536, 1, 540, 284, 544, 205, 548, 0, 552, 0,
            // WidthSettingsForm.InitializeComponent: six label and box rows, a radio pair beside each
            // computed box
            556, 1, 560, 12, 564, 15, 568, 35, 572, 13, 576, 0, 580, 1, 584, 150, 588, 124, 592, 100,
            596, 20, 600, 12, 604, 1, 608, 12, 612, 127, 616, 35, 620, 13, 624, 11, 628, 1, 632, 150,
            636, 152, 640, 100, 644, 20, 648, 14, 652, 1, 656, 12, 660, 155, 664, 35, 668, 13, 672, 13,
            676, 1, 680, 150, 684, 96, 688, 100, 692, 20, 696, 9, 700, 1, 704, 12, 708, 99, 712, 35,
            716, 13, 720, 8, 724, 1, 728, 150, 732, 40, 736, 100, 740, 20, 744, 3, 748, 1, 752, 12,
            756, 43, 760, 35, 764, 13, 768, 2, 772, 1, 776, 150, 780, 68, 784, 100, 788, 20, 792, 6,
            796, 1, 800, 12, 804, 71, 808, 35, 812, 13, 816, 5, 820, 1, 824, 150, 828, 12, 832, 100,
            836, 20, 840, 1, 844, 10, 848, 313, 852, 185, 856, 75, 860, 23, 864, 16, 868, 1, 872, 10,
            876, 232, 880, 185, 884, 75, 888, 23, 892, 15, 896, 1, 900, 260, 904, 38, 908, 130, 912, 24,
            916, 4, 920, 1, 924, 3, 928, 3, 932, 55, 936, 17, 940, 0, 944, 1, 948, 1, 952, 1, 956, 65,
            960, 3, 964, 55, 968, 17, 972, 1, 976, 1, 980, 1, 984, 260, 988, 66, 992, 130, 996, 24,
            1000, 7, 1004, 1, 1008, 3, 1012, 3, 1016, 55, 1020, 17, 1024, 0, 1028, 1, 1032, 1, 1036, 1,
            1040, 65, 1044, 3, 1048, 55, 1052, 17, 1056, 1, 1060, 1, 1064, 1, 1068, 260, 1072, 94,
            1076, 130, 1080, 24, 1084, 10, 1088, 1, 1092, 3, 1096, 3, 1100, 55, 1104, 17, 1108, 0, 1112, 1,
            1116, 1, 1120, 1, 1124, 65, 1128, 3, 1132, 55, 1136, 17, 1140, 1, 1144, 1, 1148, 1, 1160, 1,
            1164, 400, 1168, 220, 1172, 0, 1176, 0, 1180, 0, 1184, 0,
            // WidthSettingsForm.ResetSettings, CompareTheTextString, UpdateFromSettings, StoreValues:
            // stored lengths in Kip_Inch (0); edits set HasChanges
            1236, 0, 1240, 0, 1244, 1, 1248, 1, 1252, 0, 1256, 1, 1260, 1, 1264, 1, 1268, 1, 1272, 1,
            1276, 1, 1280, 0, 1284, 1, 1288, 1, 1308, 1,
            // WidthSettingsForm.FormatDistance, TestTextBox: as MainForm2.FormatDistance: round to 3 places
            // above 0.001; Kip_Inch; warnings
            1320, 3, 1324, 0, 1328, 0, 1332, 0, 1336, 0, 1340, 48, 1344, 0, 1348, 0, 1352, 48, 1356, 0,
            1360, 0, 1364, 48, 1368, 0, 1372, 0, 1376, 48, 1380, 0, 1384, 0, 1388, 48, 1392, 0, 1396, 0,
            1400, 48, 1404, 0, 1408, 1, 1412, 1, 1416, 0, 1420, 0, 1424, 48,
            // WidthSettingsForm Update* and radio handlers: computed boxes are disabled, typed ones enabled
            1428, 0, 1432, 0, 1436, 0, 1440, 1, 1444, 0, 1448, 0, 1452, 0, 1456, 1, 1460, 0, 1480, 0,
            1484, 1, 1488, 1, 1492, 1, 1496, 1,
            // ValueEditorForm: first type; range messages show 0 and 1
            2844, 0, 2848, 1, 2880, 0, 2884, 1, 2916, 0, 2920, 1, 3016, 0,
            // DataTableForm table builders and readers: pair tables have 2 columns, triple tables 3; fixed
            // unit Kip_Inch; edits mark the form changed
            3020, 0, 3024, 0, 3028, 1, 3032, 0, 3036, 0, 3040, 1, 3044, 0, 3048, 0, 3052, 1, 3056, 2,
            3060, 0, 3064, 0, 3068, 1, 3072, 2, 3076, 0, 3080, 2, 3084, 0, 3088, 0, 3092, 1, 3096, 1,
            3100, 3, 3104, 0, 3108, 0, 3112, 1, 3116, 1, 3120, 2, 3124, 2, 3128, 2, 3132, 0, 3136, 1,
            3140, 3, 3144, 0, 3148, 1, 3152, 2, 3156, 0, 3160, 0, 3172, 0, 3176, 0, 3180, 1, 3184, 0,
            3188, 2, 3192, 0, 3196, 1, 3200, 2, 3204, 0, 3208, 1, 3212, 1, 3216, 1, 3220, 2, 3224, 0,
            3228, 0, 3232, 1, 3236, 1, 3240, 3, 3244, 0, 3248, 0, 3252, 1, 3256, 1, 3260, 2, 3264, 2,
            3268, 2, 3272, 1, 3276, 1, 3280, 0, 3284, 16, 3288, 1, 3292, 1, 3296, 0, 3300, 16, 3304, 1,
            3308, 1, 3312, 1, 3316, 1, 3320, 10, 3324, 4,
            // DataTableForm.InitializeComponent: grid above a row of buttons
            3328, 1, 3332, 12, 3336, 318, 3340, 35, 3344, 13, 3348, 7, 3352, 10, 3356, 413, 3360, 340,
            3364, 75, 3368, 23, 3372, 6, 3376, 1, 3380, 10, 3384, 332, 3388, 340, 3392, 75, 3396, 23,
            3400, 5, 3404, 1, 3408, 255, 3412, 340, 3416, 75, 3420, 23, 3424, 4, 3428, 1, 3432, 174,
            3436, 340, 3440, 75, 3444, 23, 3448, 3, 3452, 1, 3456, 12, 3460, 340, 3464, 75, 3468, 23,
            3472, 1, 3476, 1, 3480, 93, 3484, 340, 3488, 75, 3492, 23, 3496, 2, 3500, 1, 3504, 0, 3508, 0,
            3512, 0, 3516, 0, 3520, 16, 3524, 2, 3528, 12, 3532, 12, 3536, 32, 3544, 0, 3548, 3, 3552, 0,
            3556, 0, 3560, 0, 3564, 0, 3568, 0, 3572, 1, 3576, 50, 3580, 1, 3584, 23, 3588, 476, 3592, 300,
            3596, 0, 3608, 1, 3612, 500, 3616, 375, 3620, 0,
            // PageSettingsDialog: the first orientation option gives true; OK marks changes; two label and
            // combo rows; first items selected
            10868, 1, 10872, 0, 10876, 1, 10880, 1, 10884, 0, 10888, 1, 10892, 12, 10896, 17, 10900, 35,
            10904, 13, 10908, 0, 10912, 5, 10916, 2, 10920, 1, 10948, 0, 10952, 0, 10956, 158, 10960, 21,
            10964, 0, 10968, 1, 10972, 110, 10976, 12, 10980, 160, 10984, 23, 10988, 1, 10992, 1,
            10996, 110, 11000, 41, 11004, 160, 11008, 23, 11012, 3, 11016, 5, 11020, 2, 11024, 1, 11040, 0,
            11044, 0, 11048, 158, 11052, 21, 11056, 0, 11060, 1, 11064, 12, 11068, 46, 11072, 35,
            11076, 13, 11080, 2, 11084, 10, 11088, 114, 11092, 80, 11096, 75, 11100, 23, 11104, 4,
            11108, 1, 11112, 10, 11116, 195, 11120, 80, 11124, 75, 11128, 23, 11132, 5, 11136, 1, 11148, 1,
            11152, 282, 11156, 115, 11160, 3, 11164, 3, 11168, 3, 11172, 3, 11176, 0, 11180, 0, 11184, 0,
            11188, 0, 11192, 0,
            // PointEntryForm.InitializeComponent, point page: docked tab control, label and box rows,
            // buttons at the bottom
            3936, 5, 3940, 1, 3944, 12, 3948, 15, 3952, 35, 3956, 13, 3960, 0, 3964, 5, 3968, 1, 3972, 90,
            3976, 12, 3980, 100, 3984, 20, 3988, 1, 3992, 5, 3996, 1, 4000, 90, 4004, 38, 4008, 100,
            4012, 20, 4016, 3, 4020, 5, 4024, 1, 4028, 12, 4032, 41, 4036, 35, 4040, 13, 4044, 2, 4048, 10,
            4052, 211, 4056, 116, 4060, 75, 4064, 23, 4068, 7, 4072, 1, 4076, 10, 4080, 130, 4084, 116,
            4088, 75, 4092, 23, 4096, 6, 4100, 1, 4104, 5, 4108, 0, 4112, 0, 4116, 0, 4120, 300, 4124, 170,
            4128, 0, 4132, 4, 4136, 22, 4140, 3, 4144, 292, 4148, 144, 4152, 0, 4156, 0, 4160, 5, 4164, 1,
            4168, 12, 4172, 67, 4176, 35, 4180, 13, 4184, 4, 4188, 5, 4192, 1, 4196, 90, 4200, 64,
            4204, 100, 4208, 20, 4212, 5,
            // PointEntryForm.InitializeComponent, preview page
            4216, 4, 4220, 22, 4224, 3, 4228, 292, 4232, 144, 4236, 1, 4240, 1, 4244, 5, 4248, 1, 4252, 12,
            4256, 93, 4260, 35, 4264, 13, 4268, 6, 4272, 5, 4276, 1, 4280, 90, 4284, 90, 4288, 100,
            4292, 20, 4296, 7, 4300, 10, 4304, 130, 4308, 116, 4312, 75, 4316, 23, 4320, 8, 4324, 1,
            4328, 10, 4332, 211, 4336, 116, 4340, 75, 4344, 23, 4348, 9, 4352, 1, 4356, 5, 4360, 1,
            4364, 12, 4368, 67, 4372, 35, 4376, 13, 4380, 4, 4384, 5, 4388, 1, 4392, 90, 4396, 64,
            4400, 100, 4404, 20, 4408, 5, 4412, 5, 4416, 1, 4420, 12, 4424, 15, 4428, 35, 4432, 13,
            4436, 0, 4440, 5, 4444, 1, 4448, 90, 4452, 12, 4456, 100, 4460, 20, 4464, 1, 4468, 5, 4472, 1,
            4476, 12, 4480, 41, 4484, 35, 4488, 13, 4492, 2, 4496, 5, 4500, 1, 4504, 90, 4508, 38,
            4512, 100, 4516, 20, 4520, 3,
            // PointEntryForm.InitializeComponent, select page and form
            4524, 4, 4528, 22, 4532, 3, 4536, 292, 4540, 144, 4544, 2, 4548, 1, 4552, 10, 4556, 130,
            4560, 116, 4564, 75, 4568, 23, 4572, 8, 4576, 1, 4580, 10, 4584, 211, 4588, 116, 4592, 75,
            4596, 23, 4600, 9, 4604, 1, 4608, 5, 4612, 1, 4616, 12, 4620, 15, 4624, 35, 4628, 13, 4632, 0,
            4636, 5, 4640, 1, 4644, 12, 4648, 41, 4652, 35, 4656, 13, 4660, 3, 4664, 5, 4668, 1, 4672, 12,
            4676, 67, 4680, 35, 4684, 13, 4688, 6, 4692, 5, 4696, 1, 4700, 90, 4704, 38, 4708, 90,
            4712, 20, 4716, 4, 4720, 5, 4724, 1, 4728, 190, 4732, 38, 4736, 90, 4740, 20, 4744, 5, 4748, 5,
            4752, 1, 4756, 12, 4760, 93, 4764, 35, 4768, 13, 4772, 7, 4776, 5, 4780, 1, 4784, 90, 4788, 12,
            4792, 90, 4796, 20, 4800, 1, 4804, 5, 4808, 1, 4812, 190, 4816, 12, 4820, 90, 4824, 20,
            4828, 2, 4840, 1, 4844, 300, 4848, 170, 4852, 3, 4856, 3, 4860, 3, 4864, 3, 4868, 0, 4872, 0,
            4876, 0, 4880, 0, 4884, 0,
            // PointEntryForm: index boxes show only in append mode; warnings and errors; hiding closes;
            // first tab; no tool while shown, FreedomTool before the first show
            4888, 1, 4892, 1, 4896, 1, 4900, 1, 4904, 0, 4908, 0, 4912, 0, 4916, 0, 4920, 0, 4924, 48,
            4928, 0, 4932, 16, 4936, 0, 4940, 0, 4944, 48, 4948, 0, 4952, 16, 4956, 0, 4960, 0, 4964, 48,
            4968, 0, 4972, 16, 4976, 0, 4980, 0, 4984, 3, 4988, 0,
            // ChartReportForm: path without extension; the first project takes label 0; two columns; bitmap
            // from the origin; save on OK
            2180, 0, 2184, -1, 2188, 1, 2192, 1, 2196, 0, 2200, 0, 2204, 1, 2208, 1, 2212, 0, 2216, 0,
            2220, 1,
            // ChartReportForm.InitializeComponent: button strip over a scrolling report
            2224, 0, 2228, 16, 2232, 3, 2236, 3, 2240, 100, 2244, 32, 2248, 0, 2252, 1, 2256, 1, 2260, 5,
            2264, 1, 2268, 0, 2272, 0, 2276, 0, 2280, 1, 2284, 840, 2288, 640, 2292, 40, 2296, 1, 2300, 0,
            2304, 0, 2308, 16, 2312, 109, 2316, 3, 2320, 100, 2324, 32, 2328, 1, 2332, 1, 2340, 0,
            2344, 10, 2348, 10, 2352, 0, 2356, 0, 2360, 0, 2364, 0, 2368, 805, 2372, 803, 2376, 0, 2380, 5,
            2384, 0, 2388, 0, 2392, 838, 2396, 597, 2400, 1, 2404, 0, 2416, 1, 2420, 1, 2424, 840,
            2428, 640, 2436, 0, 2440, 0, 2444, 0, 2448, 0,
            // MainForm2 constructor: start-up prompt suppressed; result view: grid on, flag off, no
            // property grid, pan tool; result menus off until a document; IsReadOnly 0
            10804, 1, 10812, 0, 10816, 3, 10820, 1, 10824, 0, 10828, 0, 10832, 0, 10836, 0, 10840, 0,
            10844, 0, 10848, 0, 10852, 0, 10856, 0, 10860, 0, 10864, 0,
            // MainForm2.LoadProject, ReadLines, OnClosing, BuildImport, HasChanges: list read from index 0,
            // one line per setting; Kip_Inch; a change on the results tab prompts
            8692, 0, 8696, 1, 8700, 1, 8704, 1, 8708, 1, 8712, 1, 8716, 1, 8720, 1, 8724, 1, 8728, 1,
            8732, 1, 8736, 1, 8740, 1, 8744, 1, 8748, 1, 8756, 0, 8760, 1, 8764, 0, 8768, 0, 8772, 1,
            8776, 1, 8780, 0, 8792, 1, 8796, 1,
            // MainForm2 unit menus, HandleCanvasKeyDown: both views alike, as the drop-down label shows:
            // metric KN_MM, imperial KN_M, scientific Kip_Inch, decimal Kip_Feet; Escape picks the select
            // tool
            9008, 2, 9012, 2, 9016, 3, 9020, 3, 9024, 0, 9028, 0, 9032, 1, 9036, 1, 9040, 27, 9044, 2,
            // MainForm2.ConfirmClose: OK/Cancel questions
            9048, 1, 9052, 32, 9068, 1, 9072, 64,
            // MainForm2.BuildEntityTable: rows from 0 step 1, six columns; phi and strain for the two
            // statuses that carry a capacity point (Computed 0, Exceeded 1); capacity and ratio for
            // 1 and 2 besides the default; 3 and 4 have their own texts
            9084, 0, 9168, 1, 9088, 0, 9092, 1, 9096, 0, 9100, 1, 9104, 2, 9108, 3, 9112, 2, 9116, 3,
            9120, 1, 9124, 2, 9128, 4, 9132, 4, 9136, 1, 9140, 2, 9144, 5, 9148, 3, 9152, 5, 9156, 4,
            9160, 5, 9164, 5,
            // MainForm2.BuildSummaryTable2 (six columns), BuildDetailTable2 (seven columns): same rows and
            // status codes
            9172, 0, 9256, 1, 9176, 0, 9180, 1, 9184, 0, 9188, 1, 9192, 2, 9196, 3, 9200, 2, 9204, 3,
            9208, 1, 9212, 2, 9216, 4, 9220, 4, 9224, 1, 9228, 2, 9232, 5, 9236, 3, 9240, 5, 9244, 4,
            9248, 5, 9252, 5, 9260, 0, 9348, 1, 9264, 0, 9268, 1, 9272, 2, 9276, 0, 9280, 1, 9284, 3,
            9288, 4, 9292, 3, 9296, 4, 9300, 1, 9304, 2, 9308, 5, 9312, 5, 9316, 1, 9320, 2, 9324, 6,
            9328, 3, 9332, 6, 9336, 4, 9340, 6, 9344, 6,
            // MainForm2.BuildPointTable (seven columns), ResetAll, RenderCurve: result grid on; main curve
            // a plain line of width 2, load points as circles of size 6
            9352, 0, 9440, 1, 9356, 0, 9360, 1, 9364, 2, 9368, 0, 9372, 1, 9376, 3, 9380, 4, 9384, 3,
            9388, 4, 9392, 1, 9396, 2, 9400, 5, 9404, 5, 9408, 1, 9412, 2, 9416, 6, 9420, 3, 9424, 6,
            9428, 4, 9432, 6, 9436, 6, 9444, 1, 9448, 12, 9452, 3, 9456, 6, 9460, 2, 9464, 0,
            // MainForm2.BindPlotEvents: left and middle buttons; point values shown; titles and grids on;
            // dashed grid; auto scale; font sizes
            9468, 1048576, 9472, 4194304, 9484, 1, 9488, 1, 9492, 1, 9496, 12, 9500, 12, 9504, 1, 9508, 2,
            9512, 2, 9516, 1, 9520, 1, 9524, 1, 9544, 0, 9548, 10, 9552, 0,
            // MainForm2.Document setter: result menus on with a document, off without
            9556, 1, 9560, 1, 9564, 1, 9568, 1, 9572, 1, 9576, 1, 9580, 1, 9584, 0, 9588, 0, 9592, 0,
            9596, 0, 9600, 0, 9604, 0, 9608, 0,
            // MainForm2.TryInitialize: results in Kip_Inch; result grid on; success is true
            9612, 0, 9616, 1, 9620, 1,
            // MainForm2.BuildDefaultRows, ApplyDrawingSettings, AppendColumnRows: one column; result view
            // without property grid, pan tool; recursive delete; from 0 step 1, newline to space, header
            // first
            9708, 0, 9712, 0, 9716, 0, 9720, 0, 9724, 0, 9728, 0, 9732, 0, 9736, 0, 9740, 0, 9744, 1,
            9748, 0, 9752, 1, 9756, 10, 9760, 32, 9764, 0,
            // MainForm2.CloneWithHeaderRow, BuildBarReport: from 0 step 1, newline to space; five columns,
            // at least one bar
            9768, 0, 9772, 1, 9776, 10, 9780, 32, 9784, 0, 9788, 0, 9792, 1, 9796, 1, 9800, 2, 9804, 2,
            9808, 3, 9812, 3, 9816, 4, 9820, 4, 9824, 3, 9828, 3, 9832, 4, 9836, 4, 9840, 1, 9868, 0,
            9872, 1, 9876, 2, 9880, 3, 9884, 4,
            // MainForm2.OnViewTabChanged, PromptSaveChanges, LoadSession: tab 1 needs a document; both
            // status labels show; no property grid on results
            9888, 1, 9892, 0, 9896, 0, 9900, 48, 9904, 1, 9908, 1, 9912, 1, 9916, 1, 9920, 1, 9924, 0,
            9928, 0, 9932, 64, 9936, 0, 9940, 0, 9944, 0, 9948, 0, 9952, 0,
            // MainForm2.OpenDrawing, SaveDrawing, SaveDrawingAs, ExportReport: reuse an existing path, else
            // ask; file name without extension
            9956, 0, 9960, 1, 9964, 0, 9968, 0, 9972, 0, 9976, 16, 9980, 1, 9984, 0, 9988, 0, 9992, 1,
            9996, 0, 10000, 0, 10004, 0, 10008, 16, 10012, 1, 10016, 0, 10020, 0, 10024, 0, 10028, 16,
            10032, 0,
            // MainForm2 view tools, move/copy prompt: SetLineTool selects, SetArcTool pans; the prompt
            // needs a selection
            10036, 2, 10040, 2, 10044, 0, 10048, 0, 10052, 0, 10056, 1, 10060, 0, 10064, 0, 10068, 48,
            // MainForm2.SetDraw*Mode: DrawTool with each of the nine ShapeType kinds
            10072, 1, 10076, 4, 10080, 1, 10084, 2, 10088, 1, 10092, 1, 10096, 1, 10100, 6, 10104, 1,
            10108, 7, 10112, 1, 10116, 8, 10120, 1, 10124, 5, 10128, 1, 10132, 0, 10136, 1, 10140, 3,
            // MainForm2.OnFormClosing (the save command): without the edition only the program's message
            // shows
            10144, 0, 10148, 64,
            // MainForm2.ConfirmClose(o, e), SetSnapEnabled, BuildExportTable, ExportWorkbook: the program's
            // message; flag on; the first column takes result[0]; sheet names written
            10152, 0, 10156, 64, 10160, 1, 10164, -1, 10168, 1, 10172, 1,
            // MainForm2.BuildLineTable (four columns), BuildPolylineTable (six columns)
            10176, 0, 10180, 1, 10184, 2, 10188, 3, 10208, 0, 10212, 1, 10216, 2, 10220, 3, 10224, 4,
            10228, 5,
            // MainForm2.BuildSummaryTable3 (four columns), BuildDetailTable (six columns), exports: sheet
            // names written
            10232, 0, 10236, 1, 10240, 2, 10244, 3, 10264, 0, 10268, 1, 10272, 2, 10276, 3, 10280, 4,
            10284, 5, 10288, 1, 10292, 1,
            // MainForm2.BuildSchemaTable, AddRowsFromColumns, ExportToExcel, RemoveEmptyRows: twelve
            // columns in order, unit header 1 (length) or 0; row 0, first column takes cell 0; last column
            // down to 0
            10296, 1, 10300, 1, 10304, 0, 10308, 1, 10312, 1, 10316, 0, 10320, 1, 10324, 0, 10328, 2,
            10332, 3, 10336, 4, 10340, 5, 10344, 6, 10348, 7, 10352, 8, 10356, 9, 10360, 10, 10364, 11,
            10368, 0, 10372, -1, 10376, 1, 10380, 0, 10384, 1, 10388, 1, 10392, 1, 10396, 0,
            // MainForm2.SwitchViewTab, LoadPages, saveMenuItem_Click, cadOptionMenuItem_Click: results tab
            // on success; the worker sets pagesLoaded; the program's message; flag on
            10520, 1, 10524, 0, 10528, 0, 10532, 16, 10540, 0, 10544, 0, 10548, 0, 10556, 0, 10560, 64,
            10564, 1,
            // MainForm2 scale and area commands: one selected load row; P in column 0 for the M-M diagram,
            // Mx and My in columns 1 and 2 for the P-M diagram
            10568, 1, 10572, 0, 10576, 48, 10580, 1, 10584, 0, 10588, 48, 10592, 0, 10596, 0, 10600, 1,
            10604, 0, 10608, 48, 10612, 1, 10616, 0, 10620, 48, 10624, 0, 10628, 1, 10632, 2
        });

        private static readonly Dictionary<int, float> floats = new Dictionary<int, float> {
            // MainForm.InitializeComponent, the dialogs' base: AutoScaleDimensions, font
            { 0, 6F }, { 4, 13F }, { 20, 8.25F },
            // GridSettingsForm.InitializeComponent
            { 528, 6F }, { 532, 13F },
            // WidthSettingsForm.InitializeComponent
            { 1152, 6F }, { 1156, 13F },
            // DataTableForm.InitializeComponent: AutoScaleDimensions, font
            { 3540, 8.25F }, { 3600, 6F }, { 3604, 13F },
            // PageSettingsDialog: AutoScaleDimensions
            { 11140, 6F }, { 11144, 13F },
            // PointEntryForm.InitializeComponent, select page and form: AutoScaleDimensions
            { 4832, 6F }, { 4836, 13F },
            // ChartReportForm.InitializeComponent: fonts, AutoScaleDimensions
            { 2336, 8.25F }, { 2408, 6F }, { 2412, 13F }, { 2432, 8.25F },
            // MainForm2 constructor: display font
            { 10808, 9F }
        };

        private static readonly Dictionary<int, double> doubles = new Dictionary<int, double> {
            // WidthSettingsForm.ResetSettings, CompareTheTextString, UpdateFromSettings, StoreValues:
            // the material's defaults in ksi (f'c 4, 0.85 f'c, beta1, crushing strain, fy 60, Es
            // 29000), the crushing strain of the criteria
            { 1188, 4.0 }, { 1196, 3.4 }, { 1204, 0.85 }, { 1212, 0.003 }, { 1220, 60.0 },
            { 1228, 29000.0 }, { 1292, 0.003 }, { 1300, 0.003 },
            // WidthSettingsForm.FormatDistance, TestTextBox: FormatDistance threshold
            { 1312, 0.001 },
            // WidthSettingsForm Update* and radio handlers: crushing strain of the criteria
            { 1464, 0.003 }, { 1472, 0.003 },
            // WidthSettingsForm fields: the material's defaults and upper limits (stresses in ksi; beta1
            // and the strain unconverted)
            { 1500, 4.0 }, { 1508, 3.4 }, { 1516, 0.85 }, { 1524, 0.003 }, { 1532, 60.0 },
            { 1540, 29000.0 }, { 1548, 20.0 }, { 1556, 20.0 }, { 1564, 1.0 }, { 1572, 0.01 },
            { 1580, 200.0 }, { 1588, 100000.0 },
            // ValueEditorForm: resistance factors (ACI 318): 0.80 axial cap, 0.65 compression, 0.90
            // tension; range (0, 1]
            { 2776, 0.8 }, { 2784, 0.65 }, { 2792, 0.9 }, { 2828, 0.0 }, { 2836, 1.0 }, { 2864, 0.0 },
            { 2872, 1.0 }, { 2900, 0.0 }, { 2908, 1.0 }, { 2992, 0.8 }, { 3000, 0.65 }, { 3008, 0.9 },
            // DataTableForm table builders and readers: default EndWidth
            { 3164, 0.0 },
            // MainForm2.BindPlotEvents: zoom step, axis crossing
            { 9476, 0.1 }, { 9528, 0.0 }, { 9536, 0.0 },
            // MainForm2.CloneWithHeaderRow, BuildBarReport: bar width halved, floored at one pixel, doubled
            { 9844, 2.0 }, { 9852, 1.0 }, { 9860, 2.0 },
            // MainForm2.BuildLineTable (four columns), BuildPolylineTable (six columns): angle from radians
            // to degrees
            { 10192, Math.PI }, { 10200, 180.0 },
            // MainForm2.BuildSummaryTable3 (four columns), BuildDetailTable (six columns), exports: angle
            // from radians to degrees
            { 10248, Math.PI }, { 10256, 180.0 },
            // MainForm2 scale and area commands: angle from radians to degrees
            { 10636, Math.PI }, { 10644, 180.0 }
        };

        private static Dictionary<int, int> Pairs(int[] pairs)
        {
            Dictionary<int, int> table = new Dictionary<int, int>(pairs.Length / 2);
            for (int i = 0; i < pairs.Length; i += 2)
            {
                table.Add(pairs[i], pairs[i + 1]);
            }
            return table;
        }

        public static int GetInt(int offset) { return ints[offset]; }
        public static int GetInt32(int offset) { return ints[offset]; }
        public static int GetValue(int offset) { return ints[offset]; }
        public static int Resolve(int offset) { return ints[offset]; }
        public static float GetSingle(int offset) { return floats[offset]; }
        public static float GetFloat(int offset) { return floats[offset]; }
        public static double GetDouble(int offset) { return doubles[offset]; }
        public static double GetNumber(int offset) { return doubles[offset]; }
    }
}
