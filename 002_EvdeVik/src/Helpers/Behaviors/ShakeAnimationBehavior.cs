/*
 * Plays a short sideways shake on a visual element to draw attention. Animate starts a shake only
 * when none from this instance is running: _animationBusy is set before Commit and cleared in the
 * finished callback. Shake builds one Animation from eight back-to-back segments. Each segment
 * jumps the element sideways and slides it back. Animate returns a completed task at once, so
 * callers cannot await the end of the shake.
 */
using CommunityToolkit.Maui.Animations;

namespace EvdeVik.Helpers.Behaviors
{
    public class ShakeAnimationBehavior : BaseAnimation
    {
        public ShakeAnimationBehavior() : base(250)
        {
        }

        /// <summary>
        /// This flag is per instance, so while one view shakes, a second view animated by the same
        /// instance is skipped.
        /// </summary>
        private bool _animationBusy;

        public static readonly BindableProperty ShakeItProperty = BindableProperty.Create(nameof(ShakeIt), typeof(double), typeof(CommunityToolkit.Maui.Animations.BaseAnimation), 0.3d, BindingMode.TwoWay);

        public float ShakeIt
        {
            get => (float)(double)GetValue(ShakeItProperty);
            set
            {
                if (ShakeIt == value)
                    return;

                SetValue(ShakeItProperty, value);
                OnPropertyChanged(nameof(ShakeIt));
            }
        }

        public override Task Animate(VisualElement view, CancellationToken token = default)
        {
            if (view is not null)
            {
                if (!_animationBusy)
                {
                    _animationBusy = true;
                    // Moves 5 units, with 16 ms frames over 1000 ms. The segments cover 0.0 to 0.8
                    // of that time, so each lasts 100 ms and the last 200 ms change nothing.
                    // "Shake" is the animation's handle on the view.
                    Shake(view, 5).Commit(view, "Shake", 16, Convert.ToUInt32(1000), finished: (time, result) =>
                    {
                        _animationBusy = false;
                    });
                }

            }
            return Task.CompletedTask;
        }

        internal Animation Shake(VisualElement target, int movement)
        {
            var finalAnimation = new Animation();

            // Both ends are read from TranslationX when the animation is built. Alternating
            // +movement and -movement gives the left-right motion, and each segment returns to the
            // starting position.
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
               target.TranslationX + movement, target.TranslationX, Easing.Linear, 0.0, 0.1);
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
                target.TranslationX - movement, target.TranslationX, Easing.Linear, 0.1, 0.2);
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
                target.TranslationX + movement, target.TranslationX, Easing.Linear, 0.2, 0.3);
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
                target.TranslationX - movement, target.TranslationX, Easing.Linear, 0.3, 0.4);
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
                target.TranslationX + movement, target.TranslationX, Easing.Linear, 0.4, 0.5);
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
                target.TranslationX - movement, target.TranslationX, Easing.Linear, 0.5, 0.6);
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
                target.TranslationX + movement, target.TranslationX, Easing.Linear, 0.6, 0.7);
            finalAnimation.WithConcurrent((f) => target.TranslationX = f,
                target.TranslationX - movement, target.TranslationX, Easing.Linear, 0.7, 0.8);

            return finalAnimation;

        }

    }

}
