/*
 * Holds one status message with its creation time, text, category, severity and flags, and reports
 * changes through OnPropertyChanged from the base class. Setting Status also announces
 * SimpleStatus, a three-colour summary that is recomputed from the current Status each time and
 * never stored.
 */
using System;


namespace FENROZA.Common.Model
{
    public class StatusMessageModel : ModelBase
    {
        private DateTime _createdTime;
        private String _message;
        private String _category;
        private MessageStatus _status;
        private MessageFlags _flags;

        /// <summary>
        /// Groups severities into colours: Success, Info, State, Trace and Debug map to Green,
        /// Warning to Yellow, and Error and Fatal to Red. Any other value, None included, maps to
        /// None.
        /// </summary>
        private SimpleMessageStatus StatusToSimpleStatus( MessageStatus status )
        {
            SimpleMessageStatus simpleStatus = SimpleMessageStatus.Green;

            switch ( status )
            {
                case MessageStatus.Success:
                case MessageStatus.Info:
                case MessageStatus.State:
                case MessageStatus.Trace:
                case MessageStatus.Debug:
                    simpleStatus = SimpleMessageStatus.Green;
                    break;

                case MessageStatus.Warning:
                    simpleStatus = SimpleMessageStatus.Yellow;
                    break;

                case MessageStatus.Error:
                case MessageStatus.Fatal:
                    simpleStatus = SimpleMessageStatus.Red;
                    break;

                default:
                    simpleStatus = SimpleMessageStatus.None;
                    break;
            }
            return simpleStatus;
        }

        /// <summary>
        /// The creation time comes from the local clock at construction. Status starts as None, so
        /// SimpleStatus also starts as None.
        /// </summary>
        public StatusMessageModel() : base( "DockStatusMessageModel" )
        {
            _createdTime = DateTime.Now;
            _message = null;
            _category = null;
            _status = MessageStatus.None;
            _flags = MessageFlags.None;
        }

        public DateTime CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if ( value != _createdTime )
                {
                    _createdTime = value;
                    OnPropertyChanged( "CreatedTime" );
                }
            }
        }

        /// <summary>
        /// Category and Flags raise no change notification, so a bound view does not refresh when
        /// only they change.
        /// </summary>
        public string Category
        {
            get { return _category; }
            set
            {
                _category = value;
            }
        }

        public MessageFlags Flags
        {
            get { return _flags; }
            set
            {
                _flags = value;
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                if ( value != _message )
                {
                    _message = value;
                    OnPropertyChanged( "Message" );
                }
            }
        }

        /// <summary>
        /// The setter of SimpleStatus ignores the value it is given. Its only effect is the
        /// SimpleStatus notification, which follows the one for Status.
        /// </summary>
        public MessageStatus Status
        {
            get { return _status; }
            set
            {
                if ( value != _status )
                {
                    _status = value;
                    OnPropertyChanged( "Status" );
                    SimpleStatus = StatusToSimpleStatus( _status );
                }
            }
        }

        /// <summary>
        /// The getter derives the colour from _status on every read, and the setter only raises the
        /// change notification.
        /// </summary>
        public SimpleMessageStatus SimpleStatus
        {
            get { return StatusToSimpleStatus( _status );  }
            set
            {
                OnPropertyChanged( "SimpleStatus" );
            }
        }
    }
}
