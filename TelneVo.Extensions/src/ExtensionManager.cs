/*
 * Provides a fallback extension UI and a static registry that maps client IDs to extension types.
 * ExtensionManager keeps two fixed type lists, common and product-only, and uses each type's name
 * as its ID. CreateClient looks an ID up across both lists, creates the matching type through its
 * parameterless constructor (or PlainUI when nothing matches), and returns the instance only if
 * its Prereq check accepts the ID. PlainUI builds its bit-box tab pages in Initialize, after base
 * initialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Extensions.ADC;
using TelneVo.Extensions.BatchCmds2;
using TelneVo.Extensions.CL30_ADC;
using TelneVo.Extensions.CL30_LDCTL;
using TelneVo.Extensions.CL40_PROFILE;
using TelneVo.Extensions.CL52_GPIO;
using TelneVo.Extensions.CL52_LDCTL;
using TelneVo.Extensions.CL68;
using TelneVo.Extensions.CMODAdvUI;
using TelneVo.Extensions.CMODPinMon;
using TelneVo.Extensions.LDCTL;
using TelneVo.Extensions.ModelGauge;
using TelneVo.Extensions.MQ81_UIC;
using TelneVo.Extensions.MQ81FPGA_UIC;
using TelneVo.Extensions.MD34_ADC;
using TelneVo.Extensions.MD34_LDCTL;
using TelneVo.Extensions.MD14_LDCTL;
using TelneVo.Extensions.MD03_LDCTL;
using TelneVo.Extensions.UIC_MICOM;
using TelneVo.Extensions.PB38_AMOLED;
using TelneVo.Extensions.PB56_LDCTL;
using TelneVo.Extensions.RegDashboard;
using TelneVo.Extensions.RegExplorer2;
using TelneVo.Extensions.RunScript2;
using TelneVo.Extensions.WP12_DEMO;

namespace TelneVo.Extensions
{
    /// <summary>
    /// Used by CreateClient whenever an ID matches no listed type, and also listed among the common
    /// types, so the ID "PlainUI" resolves to it directly.
    /// </summary>
    public class PlainUI : ExtClientExtUIDataBasedBitBoxAddable
    {
        private System.ComponentModel.IContainer components;

        public PlainUI()
        {
            this.InitializeComponent();
        }

        public override void Initialize()
        {
            base.Initialize();
            this.LayoutBitBoxes();

            // Layout is suspended while the tab pages are created, so the control lays out once,
            // when PerformLayout runs.
            this.SuspendLayout();
            this.CreateBitBoxTabPages(this, new TabPage[0]);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit Dispose path; when disposing is false
            // only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TopSys
            // 
            this.Name = "TopSys";
            this.Size = new System.Drawing.Size(433, 390);
            this.ResumeLayout(false);

        }

        #endregion
    }

    public class ExtensionManager
    {
        /// <summary>
        /// These IDs are upper-cased type names, for example "REGEXPLORER2", while CommonClientIDs
        /// and ProductOnlyClientIDs keep the type names' original casing.
        /// </summary>
        public static readonly String CMODToolModeClientID = typeof(CMODAdvUI.CMODAdvUI).Name.ToUpperInvariant();
        public static readonly String ExplorerModeClientID = typeof(RegExplorer2.RegExplorer2).Name.ToUpperInvariant();

        /// <summary>
        /// The array order is the order in which CommonClientIDs yields its names.
        /// </summary>
        private static readonly Type[] CommonClientTypes = {
            typeof(PlainUI),
            typeof(CMODAdvUI.CMODAdvUI),
            typeof(CMODPinMon.CMODPinMon),
            typeof(RegExplorer2.RegExplorer2),
            typeof(RegDashboard.RegDashboard),
            typeof(RunScript2.RunScript2),
            typeof(BatchCmds2.BatchCmds2),
            typeof(ADC.ADC),
            typeof(LDCTL.LDCTL),
            typeof(ModelGauge.ModelGauge),
            typeof(UIC_MICOM.UIC_MAXQ),
            typeof(UIC_MICOM.UIC_8051)
        };
        private static readonly Type[] ProductOnlyClientTypes = {
            typeof(CL30_ADC.CL30_ADC),
            typeof(CL30_LDCTL.CL30_LDCTL),
            typeof(CL40_PROFILE.CL40_PROFILE),
            typeof(CL52_GPIO.CL52_GPIO),
            typeof(CL52_LDCTL.CL52_LDCTL),
            typeof(CL68.CL68),
            typeof(PB38_AMOLED.PB38_AMOLED),
            typeof(MQ81_UIC.MQ81_UIC),
            typeof(MQ81FPGA_UIC.MQ81FPGA_UIC),
            typeof(PB56_LDCTL.PB56_LDCTL),
            typeof(MD03_LDCTL.MD03_LDCTL),
            typeof(WP12_DEMO.WP12_DEMO),
            typeof(MD34_ADC.MD34_ADC),
            typeof(MD34_LDCTL.MD34_LDCTL),
            typeof(MD14_LDCTL.MD14_LDCTL)
        };

        private static IEnumerable<Type> SupportedClientTypes
        {
            get
            {
                // Concat is evaluated lazily on each access, with the common types first and then
                // the product-only types.
                return CommonClientTypes.Concat(ProductOnlyClientTypes);
            }
        }

        public static IEnumerable<String> CommonClientIDs
        {
            get
            {
                return CommonClientTypes.Select(_type => _type.Name);
            }
        }

        public static IEnumerable<String> ProductOnlyClientIDs
        {
            get
            {
                return ProductOnlyClientTypes.Select(_type => _type.Name);
            }
        }

        public static Type GetClientType(String id)
        {
            // Returns null when no name matches, and SingleOrDefault throws if more than one type
            // name matches the ID.
            return SupportedClientTypes.SingleOrDefault(_type => _type.Name.InsensitivelyEquals(id));
        }

        public static ExtClient CreateClient(String id)
        {
            // A null or unknown ID makes GetClientType return null, so PlainUI is created instead;
            // every listed type needs a public parameterless constructor and must cast to
            // ExtClient.
            ExtClient ret = (ExtClient)Activator.CreateInstance(GetClientType(id) ?? typeof(PlainUI));
            // Prereq receives the caller's original ID even when PlainUI is the fallback, and a
            // false result makes CreateClient return null, which callers must handle.
            if (!ret.Prereq(id))
            {
                return null;
            }

            return ret;
        }
    }
}
