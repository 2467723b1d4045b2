/*
 * Base for models whose name is fixed at construction; derived classes announce changes through
 * OnPropertyChanged.
 */
using System;
using System.ComponentModel;


namespace FENROZA.Common.Model
{
    public abstract class ModelBase : INotifyPropertyChanged
    {
        private readonly String _name;

        protected ModelBase( String name )
        {
            _name = name;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public String Name
        {
            get { return _name; }
        }

        protected void OnPropertyChanged( String propertyName )
        {
            // The local copy keeps an unsubscribe on another thread, after the null check, from
            // making the call fail.
            var handler = PropertyChanged;
            if ( handler != null )
            {
                handler( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }
    }
}
