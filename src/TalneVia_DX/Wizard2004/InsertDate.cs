namespace Wizard2004 {
	public partial class InsertDate {
		public InsertDate() {
			InitializeComponent();
		}
	}
}
