/*
 * Plain data holder for an integer Azonosito, a string Megnevezes and two boolean flags with no
 * logic; fields stay 0, null and false until set.
 */
namespace ElveRo
{
    class AssistantFactory
    {
        private int azonosito;
        private string megnevezes;
        private bool megjelenikNyomtatason;
        private bool torolt;

        public AssistantFactory()
        { }

        public int Azonosito
        {
            get { return azonosito; }
            set { azonosito = value; }
        }

        public string Megnevezes
        {
            get { return megnevezes; }
            set { megnevezes = value; }
        }

        public bool MegjelenikNyomtatason
        {
            get { return megjelenikNyomtatason; }
            set { megjelenikNyomtatason = value; }
        }

        /// <summary>
        /// Only stored here; nothing in this class acts on it.
        /// </summary>
        public bool Torolt
        {
            get { return torolt; }
            set { torolt = value; }
        }
    }
}
