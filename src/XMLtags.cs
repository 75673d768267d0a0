/*
 * Reads an XML file beside the program's executable and returns, for each person element, two
 * strings from its child nodes. xmlLoad must run before all_tagRead, which reads the document
 * xmlLoad stores.
 */
namespace Client_und_Server
{

    class XMLtags
    {
        System.Xml.XmlDocument xmlDoc;
        string xmlFile;
        System.Xml.XmlElement xmlElem_data;
        System.Xml.XmlNodeList xmlNodeList_person;

        public XMLtags()
        {
        }

        public void xmlLoad()
        {
            xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, external DTDs and entities are not fetched during loading.
            xmlDoc.XmlResolver = null;

            xmlFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "XML_tags.xml");
            xmlDoc.Load(xmlFile);
        }

        public System.Collections.ArrayList all_tagRead()
        {
            System.Collections.ArrayList arrlist = new System.Collections.ArrayList();

            xmlElem_data = xmlDoc.DocumentElement;
            xmlNodeList_person = xmlElem_data.GetElementsByTagName("person");

            for(int i = 0; i <= xmlNodeList_person.Count-1; i++)
            {
                string[] tag_content = new string[2];

                // Indexes 1 and 2 are the second and third child nodes, and whitespace or comment
                // nodes count among them; a missing child makes this throw.
                tag_content[0] = xmlNodeList_person[i].ChildNodes.Item(1).InnerText;
                tag_content[1] = xmlNodeList_person[i].ChildNodes.Item(2).InnerText;


                arrlist.Add(tag_content);
            }

            return arrlist;
        }
    }
}
