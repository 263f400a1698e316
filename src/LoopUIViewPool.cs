using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace ST.UI.UIViewPool
{
    public class LoopUIViewPool<TUIView> where TUIView : class
    {

        public LoopUIViewPool(ISelectableUIElementFactory<TUIView> selectableUIElementFactory)
        {
            _selectableUIElementFactory = selectableUIElementFactory;
        }

        public List<SelectableUIElement<TUIView>> _selectableUIElements { get; set; }

        public ISelectableUIElementFactory<TUIView> _selectableUIElementFactory { get; set; }

        public int _lastRequestSize { get; set; }

        private static void ResetNavigation(IEnumerable<Selectable> selectables)
        {
            // First() and Last() throw on an empty sequence. With a single element both refer to
            // the same Selectable, so it links up and down to itself.
            var first = selectables.First();
            var last = selectables.Last();

            Unsafe.Invoke(() =>
            {
                // Navigation is a struct, so this copy is edited and then assigned back to take
                // effect.
                var navigation = first.navigation;
                navigation.mode = Navigation.Mode.Automatic;
                navigation.selectOnUp = last;
                first.navigation = navigation;
            });

            Unsafe.Invoke(() =>
            {
                // Same copy-and-assign pattern as above, but on the last item.
                var navigation = last.navigation;
                navigation.mode = Navigation.Mode.Automatic;
                navigation.selectOnDown = first;
                last.navigation = navigation;
            });
        }
    }
}
