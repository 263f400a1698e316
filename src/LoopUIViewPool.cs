/*
 * Keeps a growing list of factory-made selectable elements and returns the views of the first N on
 * each request. Each call creates missing elements, activates the first N, hides those shown last
 * time but not now, and remembers N. It then links the ends of the shown range so up from the
 * first reaches the last and down from the last reaches the first.
 */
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

        public List<SelectableUIElement<TUIView>> _selectableUIElements { get; set; } = new List<SelectableUIElement<TUIView>>();

        public ISelectableUIElementFactory<TUIView> _selectableUIElementFactory { get; set; }

        /// <summary>
        /// This is the count shown by the previous call, so the hide loop only touches elements
        /// that were shown then.
        /// </summary>
        public int _lastRequestSize { get; set; }

        public IEnumerable<TUIView> RequestUIViews(int size)
        {
            // Elements are kept for later requests, so only the missing ones are created.
            while (_selectableUIElements.Count < size)
            {
                _selectableUIElements.Add(_selectableUIElementFactory.CreateInstance());
            }

            for (var i = 0; i < size; i++)
            {
                _selectableUIElements[i].UIGameObject.SetActive(true);
            }

            // Example: going from 5 to 2 hides elements 2, 3 and 4, while growing leaves this loop
            // empty.
            for (var i = size; i < _lastRequestSize; i++)
            {
                _selectableUIElements[i].UIGameObject.SetActive(false);
            }

            _lastRequestSize = size;

            var shownElements = _selectableUIElements.Take(size).ToList();
            // ResetNavigation calls First, which throws on an empty sequence, so a zero request
            // skips it.
            if (size > 0)
            {
                ResetNavigation(shownElements.Select(element => element.Selectable));
            }

            return shownElements.Select(element => element.View).ToList();
        }

        private static void ResetNavigation(IEnumerable<Selectable> selectables)
        {
            var first = selectables.First();
            var last = selectables.Last();
            // Explicit navigation follows only its own targets, so the ends also link inwards.
            var second = selectables.ElementAtOrDefault(1) ?? first;
            // With a single element both lookups give null, so that element points up and down at
            // itself.
            var secondToLast = selectables.Reverse().ElementAtOrDefault(1) ?? last;

            Unsafe.Invoke(() =>
            {
                // Navigation is a struct, so it is copied, changed and assigned back. Middle
                // elements keep their navigation.
                var navigation = first.navigation;
                navigation.mode = Navigation.Mode.Explicit;
                navigation.selectOnUp = last;
                navigation.selectOnDown = second;
                first.navigation = navigation;
            });

            Unsafe.Invoke(() =>
            {
                var navigation = last.navigation;
                navigation.mode = Navigation.Mode.Explicit;
                navigation.selectOnUp = secondToLast;
                navigation.selectOnDown = first;
                last.navigation = navigation;
            });
        }
    }
}
