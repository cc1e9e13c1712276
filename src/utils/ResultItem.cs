/*
 * Search results as plain objects: each ResultItem copies a professional's id, name and address
 * fields and holds a list of ProfessionalFieldData, each with one field's contents text and image;
 * fields stays null until a caller assigns a list.
 */
using System;
using System.Collections.Generic;

namespace WhitePagesWebsite.utils
{
    /// <summary>
    /// A professional found by the search.
    /// </summary>
    public class ResultItem
    {
        public int id { get; set; }
        public String name { get; set; }
        public String firstname { get; set; }
        public String lastname { get; set; }
        public String address1 { get; set; }
        public String address2 { get; set; }
        public List<ProfessionalFieldData> fields { get; set; }
    }

    public class ProfessionalFieldData
    {
        public String contents { get; set; }
        public System.Data.Linq.Binary image { get; set; }
    }
}
