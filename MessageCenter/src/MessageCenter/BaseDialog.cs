namespace MessageCenter
{
  public partial class BaseDialog : DevExpress.XtraEditors.XtraForm
  {
    public BaseDialog()
    {
      InitializeComponent();
    }
  }
}
