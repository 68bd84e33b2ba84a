using Framework;

namespace Options
{
    public static class LocalJavaConversion
    {
        /// <summary>
        /// Changing this text detaches the choice users already saved.
        /// </summary>
        private const string UseRefObjectKey = "use_ref_object";

        public static bool UseRefObject 
        { 
            get { return User.GetOption(UseRefObjectKey, true); } // On is the default because it ensures a more faithful conversion.
            set { User.SetOption(UseRefObjectKey, value); }
        }
    }
}
