/*
 * Base class with an empty virtual SetEffect that subclasses can override.
 */
using System.Windows.Forms;
using ElvaRio.Common;

namespace ElvaRio.WinForms.Views
{
	public class ViewEffectsBase
	{
	
		public ViewEffectsBase()
		{
		
		}
		
		public virtual void SetEffect(Control control)
		{  		
			
		}
    }
}
