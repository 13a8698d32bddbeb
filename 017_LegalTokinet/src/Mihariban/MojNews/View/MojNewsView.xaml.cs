/*
 * A user control with a double dependency property named "AreaHeight", held in the field
 * SourceProperty. Its change callback copies each new value into the MaxHeight of the workarea
 * element. The default is NaN, and the callback runs only when the value changes, so workarea
 * keeps its own MaxHeight until AreaHeight is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace Legal.Tokinet.Mihariban.MojNews.View
{
  /// <summary>
  /// MojNewsView.xaml の相互作用ロジック
  /// </summary>
  public partial class MojNewsView : UserControl
  {
    public MojNewsView()
    {
      InitializeComponent();
    }

    #region AreaHeight

    /// <summary>
    /// AreaHeight に関する依存関係プロパティを識別します。 このフィールドは読み取り専用です。
    /// </summary>
    public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
        "AreaHeight", typeof(double), typeof(MojNewsView),
        new FrameworkPropertyMetadata(double.NaN, new PropertyChangedCallback(AreaHeightChanged)));

    /// <summary>
    /// 案内の高さを設定／取得します。
    /// </summary>
    public double AreaHeight
    {
      get { return (double)GetValue(SourceProperty); }
      set { SetValue(SourceProperty, value); }
    }

    /// <summary>
    /// 案内の高さが変更された場合を通知
    /// </summary>
    private static void AreaHeightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      MojNewsView msg = (MojNewsView)d;
      double p = (double)e.NewValue;

      // This only caps the height of workarea. The control's own height is left alone.
      msg.workarea.MaxHeight = p;
    }

    #endregion AreaHeight
  }
}
