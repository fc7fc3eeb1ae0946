/*
 * Keeps a list of zoom observers and calls Zoom on each in the order added; duplicates are kept,
 * and Remove drops only the first match.
 */
using System.Collections.Generic;

namespace LEDEntity
{
    class ZoomSubject
    {
        private List<IZoomObserver> obs = new List<IZoomObserver>();

        public void AddObserver(IZoomObserver o)
        {
            this.obs.Add(o);
        }

        public void DeleteObserver(IZoomObserver o)
        {
            this.obs.Remove(o);
        }

        public void NotifyObservers()
        {
            foreach (IZoomObserver o in obs)
            {
                o.Zoom();
            }
        }
    }
}
