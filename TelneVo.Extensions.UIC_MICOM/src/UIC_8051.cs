/*
 * A UIC_MICOM subclass that adds no members of its own.
 */
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions.UIC_MICOM
{
	public class UIC_8051 : UIC_MICOM
	{
	}
}
