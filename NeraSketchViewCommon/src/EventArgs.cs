/*
 * EventArgs carrying one value of type T, settable only through the constructor.
 */
using System;
namespace NeraSketchViewCommon
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            this.Value = value;
        }

        public T Value { get; private set; }
    }
}
