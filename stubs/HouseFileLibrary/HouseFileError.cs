// Stand-in for the host program's house model library (not available here): a bilingual error
// message with its level, as plug-ins report them to the host.
using System;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public class HouseFileError
    {
        public enum ErrorLevels
        {
            Warning,
            Error
        }

        public string English { get; set; }
        public string French { get; set; }
        public ErrorLevels ErrorLevel { get; set; }

        public HouseFileError(string english, string french, ErrorLevels errorLevel)
        {
            English = english;
            French = french;
            ErrorLevel = errorLevel;
        }

        public HouseFileError(string english, string french)
            : this(english, french, ErrorLevels.Error)
        {
        }

        public static HouseFileError CreateErrorFromException(Exception exception)
        {
            return new HouseFileError(exception.ToString(), exception.ToString(), ErrorLevels.Error);
        }

        public override string ToString()
        {
            return ErrorLevel + ": " + English;
        }
    }
}
