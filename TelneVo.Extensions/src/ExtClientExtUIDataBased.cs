/*
 * Presents an extension client whose ID, version, button name and window title are all taken from
 * one ExtUIData record, which Prereq looks up by id once the base check passes.
 */
using System;
using System.Linq;
using TelneVo.Data;
using TelneVo.Library;

namespace TelneVo.Extensions
{
	public class ExtClientExtUIDataBased : ExtClient
	{
		public ExtUIData ExtUIData { get; protected set; }
		public override string ID => this.ExtUIData.ID;
		public override string Version => this.ExtUIData.Version;
		public override string ButtonName => !this.ExtUIData.HasName() ? this.ID : this.ExtUIData.Name;
		public override string WindowsTitle => this.ButtonName;

		protected ExtClientExtUIDataBased() { }

		public override bool Prereq(string id)
		{
			if (!base.Prereq(id))
				return false;

			// Prereq still returns true when no record matches, leaving ExtUIData null.
			this.ExtUIData = this.ProgramData.SearchExtUIData("@" + id + "$").Values().SingleOrDefault();
			return true;
		}
	}
}
