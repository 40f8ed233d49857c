// Stand-in for WPF's System.Windows.Controls.CheckBox, which does not run here: only the members
// that the program calls.
namespace System.Windows.Controls
{
	/// <summary>
	/// A checkbox. As in WPF, Checked and Unchecked are raised only when IsChecked changes.
	/// </summary>
	public class CheckBox
	{
		private bool? isChecked = false;

		public event EventHandler Checked;

		public event EventHandler Unchecked;

		public bool? IsChecked
		{
			get
			{
				return this.isChecked;
			}
			set
			{
				if (this.isChecked == value)
				{
					return;
				}
				this.isChecked = value;
				if (value == true)
				{
					this.Checked?.Invoke(this, EventArgs.Empty);
				}
				else if (value == false)
				{
					this.Unchecked?.Invoke(this, EventArgs.Empty);
				}
			}
		}
	}
}
