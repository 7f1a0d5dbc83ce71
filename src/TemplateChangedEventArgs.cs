/*
 * Event data that carries one engine instance to the handlers of the event.
 */
using System;

namespace VeldeVel
{
    public class TemplateChangedEventArgs : EventArgs
    {
        public engine Engine;
        public TemplateChangedEventArgs(engine eng)
        {
            this.Engine = eng;
        }
    }
}
