using System;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// This class represents a ressource note
    /// </summary>
    [Serializable]
    public class RessourceItemNote
    {
        /// <summary>
        /// Point in time the note belongs to.
        /// </summary>
        public DateTime NoteTime { get; set; }
        public string Text { get; set; }
        public Object Tag { get; set; }

    }
}
