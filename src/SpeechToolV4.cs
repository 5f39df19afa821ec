/*
 * Defines four plain data-holder classes with no behaviour of their own. Each class keeps its
 * values in private fields, fills them all from its constructor and exposes each one through a
 * public get/set property. Callers can therefore create an object in one step and still replace
 * any value later.
 */
using System.Windows.Forms;


namespace SpeechToolV4
{
    public class Sentence
    {
        private string _sentence, _translation, _audio;

        public string SENTENCE{get{return _sentence;} set {_sentence = value;}}
        public string TRANSLATION { get { return _translation; } set { _translation = value; } }
        public string AUDIO { get { return _audio; } set { _audio = value; } }

        /// <summary>
        /// Arguments are stored exactly as passed, with no null, empty or format checks, so any
        /// such value reaches the properties unchanged.
        /// </summary>
        public Sentence(string sentence, string translation, string audio){
            _sentence = sentence;
            _translation = translation;
            _audio = audio;
        }

    }
    public class Word
    {
        private string _word, _audiofilename, _sen_word;
        public string WORD { get { return _word; } set { _word = value; } }
        public string AUDIOFILENAME { get { return _audiofilename; } set { _audiofilename = value; } }
        public string SEN_WORD { get { return _sen_word; } set { _sen_word = value; } }

        /// <summary>
        /// Fields are filled in parameter order, so swapping the two string arguments at a call
        /// site silently exchanges the stored values.
        /// </summary>
        public Word(string word, string audiofilename, string sen_word)
        {
            _word = word;
            _audiofilename=audiofilename;
            _sen_word = sen_word;
        }

    }
    public class Numbert
    {
        private string _numbert, _translation;
        public string NUMBERT { get { return _numbert; } set { _numbert = value; } }
        public string TRANSLATION { get { return _translation; } set { _translation = value; } }

        /// <summary>
        /// Holds only two strings and, like the other classes, does not validate them.
        /// </summary>
        public Numbert(string numbert, string translation)
        {
            _numbert = numbert;
            _translation = translation;
        }
    }

    public class Locals
    {
        private int _localNumber;
        private string _localSentence;
        private string _localTranslation;
        private string _localAudio;

        public int LOCAL_NUMBER{get{ return _localNumber;} set { _localNumber = value; }}
        public string LOCAL_SENTENCE { get { return _localSentence; } set { _localSentence = value; } }
        public string LOCAL_TRANSLATION { get { return _localTranslation; } set { _localTranslation = value; } }
        public string LOCAL_AUDIO { get { return _localAudio; } set { _localAudio = value; } }

        /// <summary>
        /// Pairs an integer with three strings, and the integer has no range check, so zero or
        /// negative values are kept.
        /// </summary>
        public Locals(int localNumber, string localSentence, string localTranslation, string localAudio)
        {
            _localNumber = localNumber;
            _localSentence = localSentence;
            _localTranslation = localTranslation;
            _localAudio = localAudio;
        }
    }


}
