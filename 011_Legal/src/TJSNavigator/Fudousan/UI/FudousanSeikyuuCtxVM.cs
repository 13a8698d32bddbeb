/*
 * Wraps one request context as a list row. It turns the context's state into a progress mark and
 * colours, and its property details into Japanese display text. SetProgress is the way to change
 * state so bound rows refresh, because it raises change notifications for every state-derived
 * property. Ctx must be set before binding, and most text properties also read Ctx.FudousanJikou
 * directly.
 */
namespace Legal.TJSNavigator.Fudousan.UI
{
	using System;
	using Legal.ToukiJouhouService.DataModel;
	using Legal.UI.Util.MVVM;
	using System.Windows.Media;
	using System.Windows;
	using Legal.TJSNavigator.UI.Controls.TJSNaviBrowser;
	
	public class FudousanSeikyuuCtxVM : VMBase
	{
		private string _progress = string.Empty;

		public TJSSeikyuuCtx Ctx { get; set; }

		/// <summary>
		/// Maps each listed state to a short mark; any other state gives an empty string.
		/// </summary>
		public string Progress
		{
			get
			{
				switch (this.Ctx.State)
				{
					case TJSSeikyuuCtxState.Start:
						return "未";
					case TJSSeikyuuCtxState.Done:
						return "○";
					case TJSSeikyuuCtxState.Error:
						return "×";
					case TJSSeikyuuCtxState.Stop:
						return "△";
					case TJSSeikyuuCtxState.Progress:
						return "=>";
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Only Progress gets an aqua background; every other state is white.
		/// </summary>
		public Brush BackColorBrush
		{
			get
			{
				if (this.Ctx.State == TJSSeikyuuCtxState.Progress)
				{
					return System.Windows.Media.Brushes.Aqua;
				}
				return System.Windows.Media.Brushes.White;
			}
		}

		/// <summary>
		/// Error is red, Stop yellow, Done blue, and any other state black.
		/// </summary>
		public Brush ForeColorBrush
		{
			get
			{
				if (this.Ctx.State == TJSSeikyuuCtxState.Error)
				{
					return System.Windows.Media.Brushes.Red;
				}
				if (this.Ctx.State == TJSSeikyuuCtxState.Stop)
				{
					return System.Windows.Media.Brushes.Yellow;
				}
				if (this.Ctx.State == TJSSeikyuuCtxState.Done)
				{
					return System.Windows.Media.Brushes.Blue;
				}
				return System.Windows.Media.Brushes.Black;
			}
		}

		/// <summary>
		/// The row in progress gets a 2-pixel border, all others 1 pixel, matching the brush choice
		/// below.
		/// </summary>
		public Thickness BorderThickness
		{
			get
			{
				if (this.Ctx.State == TJSSeikyuuCtxState.Progress)
				{
					return new Thickness(2);
				}
				return new Thickness(1);
			}
		}
		public Brush BorderBrush
		{
			get
			{
				if (Ctx.State == TJSSeikyuuCtxState.Progress)
					return System.Windows.Media.Brushes.DarkBlue;

				return System.Windows.Media.Brushes.Gray;
			}
		}


		/// <summary>
		/// Does nothing when the state is unchanged, so no extra notifications are raised. The five
		/// names must match the property names in this class, or bound cells will not update.
		/// </summary>
		public void SetProgress(TJSSeikyuuCtxState state)
		{
			if (this.Ctx.State != state)
			{
				this.Ctx.State = state;
				this.OnPropertyChanged("Progress");
				this.OnPropertyChanged("BackColorBrush");
				this.OnPropertyChanged("ForeColorBrush");
				this.OnPropertyChanged("BorderThickness");
				this.OnPropertyChanged("BorderBrush");
			}
		}

		/// <summary>
		/// Any kind other than Tatemono is shown as land (土地).
		/// </summary>
		public string Syubetsu
		{
			get
			{
				if (Ctx.FudousanJikou.FudousanKind == TJSFudousanKind.Tatemono)
				{
					return "建物";
				}
				return "土地";
			}
		}

		/// <summary>
		/// A request kind with no case here is shown by its enum name.
		/// </summary>
		public string Syurui
		{
			get
			{
				switch (Ctx.FudousanJikou.Syurui)
				{
					case TJSFudousanSeikyuuSyurui.ALL:
						return "全部事項請求";
					case TJSFudousanSeikyuuSyurui.Kyouzai:
						return "地図";
					case TJSFudousanSeikyuuSyurui.Syoyusya:
						return "所有者事項請求";

					case TJSFudousanSeikyuuSyurui.Tatemono:
						return "建物図面／各階平面図";
					
					case TJSFudousanSeikyuuSyurui.Tikeizu:
						return "土地所在図／地積測量図";
					
					case TJSFudousanSeikyuuSyurui.TikeiTitle:
						return "地役権図面";	
				}
				return Ctx.FudousanJikou.Syurui.ToString();
			}
		}
		
		/// <summary>
		/// The copy count is shown only when WithSyoukaiBangou is set; otherwise the cell is blank.
		/// </summary>
		public string Tuusuu
		{
			get
			{
				if (Ctx.WithSyoukaiBangou)
				{
					return Ctx.FudousanJikou.Tuusuu.ToString();
				}				
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Blank when no location context is attached.
		/// </summary>
		public string Syozai
		{
			get
			{
				if (Ctx.FudousanJikou.SyozaiCtx != null)
				{
					return Ctx.FudousanJikou.SyozaiCtx.SyozaiText;
				}
				return string.Empty;
			}
		}


		public string ChibanOrKaoku
		{
			get { return Ctx.FudousanJikou.ChibanOrKaoku; }
		}

		public string Heisa
		{
			get
			{
				// Shows 閉鎖登記簿 only for closed registers; open ones give a blank cell.
				if (!Ctx.FudousanJikou.Heisa)
				{
					return string.Empty;
				}
				return "閉鎖登記簿";
			}
		}

		public string Kyoutan
		{
			get
			{
				// Sonzai and Genzai each have their own text; any other value is shown as 共担なし.
				if (Ctx.FudousanJikou.Kyoutan == TJSKyoutanSeikyuu.Sonzai)
				{
					return "共担あり";
				}
				else if (Ctx.FudousanJikou.Kyoutan == TJSKyoutanSeikyuu.Genzai)
				{
					return "共担（現在事項）";
				}
				return "共担なし";				
			}
		}

		public string Shintaku
		{
			get
			{
				// Same pattern as Kyoutan: Sonzai and Genzai have their own text, and any other
				// value shows 信託なし.
				if (Ctx.FudousanJikou.Shintaku == TJSShintakuSeikyuu.Sonzai)
				{
					return "信託あり";
				}
				else if (Ctx.FudousanJikou.Shintaku == TJSShintakuSeikyuu.Genzai)
				{
					return "信託（現在事項）";
				}
				return "信託なし";				
			}
		}
	}
}
