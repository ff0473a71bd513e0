/*
 * Holds an identifier, a name and a status string for one process entry. ID and Name are fixed at
 * construction, while Status can be reassigned afterwards.
 */
namespace IxroVik.General
{
    public class FastFixProcess
    {
        public string ID
        {
            get
            {
                return _id;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Stores the value exactly as given, null included.
                _status = value;
            }
        }

        private string _id = "";

        private string _name = "";

        private string _status = "";

        public FastFixProcess(string id, string name, string status)
        {
            _id = id;
            _name = name;
            _status = status;
        }
    }
}
