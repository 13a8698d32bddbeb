/*
 * Plays a waiting animation on _text. Each character gets its own TextEffect with a
 * TranslateTransform, so it can drop and rise inside waku while sliding from right to left. The
 * storyboard is rebuilt from the current sizes whenever the control becomes Visible or changes
 * size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Legal.TJSNavigator.Fudousan.UI
{
    /// <summary>
    /// PleaseWaitURL.xaml の相互作用ロジック
    /// </summary>
    public partial class PleaseWaitURL : UserControl
    {
        public PleaseWaitURL()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Tests the Visibility property rather than IsVisible, so only a change that leaves this
        /// control's own Visibility at Visible starts the animation.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.Visibility == System.Windows.Visibility.Visible)
            {
                setAnimation();
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            setAnimation();
        }

        private void setAnimation()
        {
            // Replacing TextEffects discards the previous per-character effects, so a rebuild
            // after a resize starts over.
            Storyboard storyboard = new Storyboard();

            //Text要素１文字ずつのTextEffectを作っていきます。
            _text.TextEffects = new TextEffectCollection();
            for (int i = 0; i < _text.Text.Length; i++)
            {
                TextEffect te = new TextEffect();
                te.Transform = new TranslateTransform();
                te.PositionStart = i;
                te.PositionCount = 1;//1文字ずつのEffect.
                _text.TextEffects.Add(te);


                //↓
                DoubleAnimation animationY = new DoubleAnimation();
                // Each character drops from 0 to the box height minus one font size, accelerating,
                // then reverses. For example, height 100 and FontSize 20 give To = 80.
                animationY.To = waku.ActualHeight - _text.FontSize;
                animationY.AccelerationRatio = 1;
                animationY.DecelerationRatio = 0;
                animationY.RepeatBehavior = RepeatBehavior.Forever;
                animationY.AutoReverse = true;
                animationY.Duration = TimeSpan.FromSeconds(1);

                // Character i starts after 250·(i+1) ms, so i=0 starts at 250 ms and i=2 at 750
                // ms.
                animationY.BeginTime = TimeSpan.FromMilliseconds(250 * (i + 1));//出現を一文字ずつずらし.
                Storyboard.SetTargetProperty(animationY, new PropertyPath("TextEffects[" + i + "].Transform.Y"));
                Storyboard.SetTargetName(animationY, _text.Name);
                storyboard.Children.Add(animationY);

                //→
                DoubleAnimation animationX = animationY.Clone();
                animationX.AccelerationRatio = 0;
                animationX.DecelerationRatio = 1;


                animationX.From = waku.ActualWidth - _text.FontSize * (i + 1);

                // With width 300 and FontSize 20, character 2 moves from 240 to -20.
                animationX.To = -_text.FontSize * i / 2;
                System.Random r = new Random();
                // Next(7) returns 0 to 6, so each sideways duration is between 2 and 8 whole
                // seconds.
                animationX.Duration = TimeSpan.FromSeconds(r.Next(7) + 2);

                Storyboard.SetTargetProperty(animationX, new PropertyPath("TextEffects[" + i + "].Transform.X"));
                Storyboard.SetTargetName(animationX, _text.Name);
                storyboard.Children.Add(animationX);

            }

            // Begin(this) looks up the target named by _text.Name in this control's name scope.
            storyboard.Begin(this);//アニメーションはVisibleになった段階で開始する。
        }

    }
}
