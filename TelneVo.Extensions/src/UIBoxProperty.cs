/*
 * Holds the display settings of one UI box, read from the child items of a single ExtUIDataItem.
 * Each property keeps its initializer default unless a matching child supplies a value, and a null
 * item leaves every default in place.
 */
using System;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Resources;

namespace TelneVo.Extensions
{
	using LibIF = TelneVo.Data.InlineFunction;
	public class UIBoxProperty
	{
		public const string Key = "PROP";

		public ProgramData.Slave Slave { get; private set; } = null;
		public bool Invisible { get; private set; } = false;
		public int AutoRead { get; private set; } = 0;
		public int Version { get; private set; } = -1;
		public string Name { get; private set; } = "";
		public string Tab { get; private set; } = "";
		private AttrCollection m_TabAttrs = new AttrCollection("TABATTR");
		public AttrCollection TabAttrs => this.m_TabAttrs;
		public string Cell { get; private set; } = "";
		public bool Lock { get; private set; } = false;

		internal UIBoxProperty(ExtUIDataItem extUIDataItem)
		{
			if (extUIDataItem != null)
			{
				this.Slave = extUIDataItem.Site.DefaultSlave;
				// INVISIBLE and LOCK go through StringToBool with no fallback argument, unlike the
				// integer and string settings, which pass the current default as fallback.
				this.Invisible = extUIDataItem.ValueOrDefaultOfChild("INVISIBLE").StringToBool();
				this.AutoRead = extUIDataItem.Int32ValueOrDefaultOfChild("AUTOREAD", this.AutoRead);
				this.Version = extUIDataItem.Int32ValueOrDefaultOfChild("VER", this.Version);
				this.Name = extUIDataItem.ValueOrDefaultOfChild("NAME", this.Name);
				this.Tab = extUIDataItem.ValueOrDefaultOfChild("TAB", this.Tab);
				this.Cell = extUIDataItem.ValueOrDefaultOfChild("CELL", this.Cell);
				this.Lock = extUIDataItem.ValueOrDefaultOfChild("LOCK").StringToBool();

				// The child is looked up under the collection's own name, TABATTR. Its value goes
				// through TrimDoubleQutoes and ParseCommaed before being parsed into name/value
				// pairs.
				ExtUIDataItem tabAttrsItem = extUIDataItem[this.m_TabAttrs.Name];
				if (tabAttrsItem != null)
					this.m_TabAttrs.ParseNameableValues(tabAttrsItem.Value.TrimDoubleQutoes().ParseCommaed());
			}
		}
	}
}
