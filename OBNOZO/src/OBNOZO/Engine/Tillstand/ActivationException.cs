/*
 * Exception that carries a short title beside its message; the error text becomes the base
 * Exception message and the title is exposed read-only.
 */
using System;

namespace OBNOZO.Engine.Tillstand
{
    public class ActivationException : Exception
    {
        string _title;

        public ActivationException(string title, string error) : base(error)
        {
            setTitle(title);
        }

        private void setTitle(string msg)
        {
            _title = msg;
        }

        public string Title
        {
            get
            {
                return _title;
            }
        }
    }
}
