/*
 * A WPF user control shows a labelled integer in the tbColor text box and keeps it between MIN and
 * MAX. setValue(int) clamps before writing the text. getValue reparses the text, writes the
 * clamped value back and returns it. The mouse wheel and the up and down buttons step the value by
 * one within the same range.
 */
using System; using System.Diagnostics.CodeAnalysis; using System.Windows; using System.Windows.Controls;
using System.Windows.Input;
namespace LiveDash_UI
{public partial class NumericUpDown : UserControl
	{
	public bool bDoNotTriggerTextChange = false;
		/// <summary>
		/// These bounds are inclusive and are used by setValue(int), getValue, the wheel handler
		/// and the button handler.
		/// </summary>
		private const int MAX = 255; private const int MIN = 0;
#region 公共方法 
[SuppressMessage("Microsoft.MSInternal","CA908:AvoidTypesThatRequireJitOnStartup",Justification="It has to be okay to do this.")]
public NumericUpDown()
	{
		InitializeComponent();
	}
	public void setColorName(string iColorName)
	{
		this.tbColorName.Text = iColorName;
	}
	public void setValue(int iValue)
	{
		if ( iValue <= MIN )
		{
			tbColor.Text = MIN.ToString();
			return;
		}
		if ( iValue >= NumericUpDown.MAX )
		{
			tbColor.Text = (NumericUpDown.MAX).ToString();
			return;
		}
		tbColor.Text = iValue.ToString();
	}
	public void setValue(double dValue)
	{
		this.tbColor.Text = dValue.ToString();
	}
	public int getValue()
	{
		int iValue = 0;
		// Text that is not an integer, such as an empty box, is replaced by 0, and 0 is returned.
		if ( ! int.TryParse(tbColor.Text, out iValue) )
		{
			this.tbColor.ScrollToEnd();
			setValue(0);
			return 0;
		}
		this.tbColor.ScrollToEnd();
		// setValue clamps and rewrites the text, so the checks below already see an in-range
		// value; for example, 300 becomes 255.
		setValue(iValue);
		if( Convert.ToInt32( tbColor.Text ) <= MIN )
		{
			this.tbColor.ScrollToEnd();
			setValue(MIN);
			return MIN;
		}
		if( Convert.ToInt32( tbColor.Text ) >= NumericUpDown.MAX )
		{
			this.tbColor.ScrollToEnd();
			setValue(NumericUpDown.MAX);
			return NumericUpDown.MAX;
		}
		return Convert.ToInt32(tbColor.Text);
	}
#endregion 
	private void OnMouseWheel(object sender, MouseWheelEventArgs e)
	{
		int iCurrent;
		if( ! int.TryParse( tbColor.Text, out iCurrent ) )
		{
			tbColor.Text = ( 0 ).ToString();
		}
		// A positive Delta adds one and any other Delta subtracts one. At a bound the step is
		// skipped, so the value never leaves the range.
		if( e.Delta > 0 )
		{
			if( Convert.ToInt32( tbColor.Text ) >= NumericUpDown.MAX )
				return;
			tbColor.Text = ( Convert.ToInt32( tbColor.Text ) + 1 ).ToString();
		}
		else
		{
			if( Convert.ToInt32( tbColor.Text ) <= MIN )
				return;
			tbColor.Text = ( Convert.ToInt32( tbColor.Text ) - 1 ).ToString();
		}
	}
	[SuppressMessage("Microsoft.Reliability","CA2000:DisposeObjectsBeforeLosingScope")]
	public void OnClick(object sender, EventArgs e)
	{
		int iCurrent;
		if( ! int.TryParse( tbColor.Text, out iCurrent ) )
		{
			tbColor.Text = ( 0 ).ToString();
		}
		if( sender == btnUp )
		{
			tbColor.Text = (Convert.ToInt32(tbColor.Text) + 1).ToString();
		}
		else if( sender == btnDown )
		{
			tbColor.Text = (Convert.ToInt32(tbColor.Text) - 1).ToString();
		}
		// Clamping after the step keeps the range: at 255, btnUp gives 256, which is reset to 255.
		// A sender that is neither button only gets this normalisation.
		if( Convert.ToInt32( tbColor.Text ) <= MIN )
		{
			tbColor.Text = MIN.ToString();
		}
		if( Convert.ToInt32( tbColor.Text ) >= NumericUpDown.MAX )
		{
			tbColor.Text = ( NumericUpDown.MAX ).ToString();
		}
	}
}}
