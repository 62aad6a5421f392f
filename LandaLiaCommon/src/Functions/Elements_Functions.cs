using System.Collections.Generic;
using System.Net;

namespace LandaLia.Common.Functions
{
    /// <summary>
    /// Class that handles ui elements functions
    /// </summary>
    public static class Elements_Functions
    {
        public class ElementData
        {
            public string Id { get; set; }

            public string Name { get; set; }

            public string PlaceHolder { get; set; }

            public int Width { get; set; }

            public string TabIndex { get; set; }
        }

        private static string Encode(string value)
        {
            return WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// Creates a drop down list in a defined format with the necessary id's, tabIndexes and values
        /// </summary>
        public static string MakeDropDownList(ElementData elementData, Dictionary<string,string> values)
		{
			// Every attribute value goes through Encode, so quotes or angle brackets in the data
			// cannot end the attribute early. A null value encodes to null, which the
			// concatenation turns into an empty attribute.
			string selectOpener = "<select tabindex=\"" + Encode(elementData.TabIndex) + "\" class=\"form-control\" name=\"" + Encode(elementData.Name) + "\" id=\"" + Encode(elementData.Id) + "\">";

            string selectOptions = "";
            // The dictionary key is the visible option text and the dictionary value is the
            // submitted value. Options follow the dictionary's enumeration order and none is
            // preselected. An empty dictionary gives an empty select, and a null dictionary throws
            // here.
            foreach (var keyValue in values)
            {
                // Example: the pair ("Yes", "1") becomes <option value="1">Yes</option>.
                selectOptions = selectOptions + "<option value=\"" + Encode(keyValue.Value) + "\">" + Encode(keyValue.Key) + "</option>";
            }
				
            string selectCloser = "</select>";

            return selectOpener + selectOptions + selectCloser;
        }

        /// <summary>
        /// Creates a text area in a defined format with the necessary id's, tabIndexes and placeholder
        /// </summary>
        public static string MakeTextArea(ElementData elementData)
        {
			// The textarea content is a single space, not an empty string.
			return "<textarea tabindex=\"" + Encode(elementData.TabIndex) + "\" type=\"textarea\" class=\"form-control\" name=\"" + Encode(elementData.Name) + "\" id=\"" + Encode(elementData.Id) + "\" placeholder=\"" + Encode(elementData.PlaceHolder) + "\"> </textarea>";
        }

        /// <summary>
        /// Creates a text box in a defined format with the necessary id's, tabIndexes and placeholder
        /// </summary>
		public static string MakeTextBox(ElementData elementData)
		{
			// Every input builder shares this attribute layout. Only the type differs, so change
			// all of them together.
			return "<input tabindex=\"" + Encode(elementData.TabIndex) + "\" type=\"textbox\" class=\"form-control\" name=\"" + Encode(elementData.Name) + "\" id=\"" + Encode(elementData.Id) + "\" placeholder=\"" + Encode(elementData.PlaceHolder) + "\"/>";
		}

        /// <summary>
        /// Creates a date input in a defined format with the necessary id's, tabIndexes and placeholder
        /// </summary>
        public static string MakeDateInput(ElementData elementData)
        {
            return "<input tabindex=\"" + Encode(elementData.TabIndex) + "\" type=\"date\" class=\"form-control\" name=\"" + Encode(elementData.Name) + "\" id=\"" + Encode(elementData.Id) + "\" placeholder=\"" + Encode(elementData.PlaceHolder) + "\"/>";
        }

        /// <summary>
        /// Creates a checkbox in a defined format with the necessary id's, tabIndexes and placeholder
        /// </summary>
        public static string MakeCheckBoxInput(ElementData elementData)
        {
			return "<input tabindex=\"" + Encode(elementData.TabIndex) + "\" type=\"checkbox\" class=\"form-control\" name=\"" + Encode(elementData.Name) + "\" id=\"" + Encode(elementData.Id) + "\" placeholder=\"" + Encode(elementData.PlaceHolder) + "\"> </checkbox>";
        }

        /// <summary>
        /// Creates a number input in a defined format with the necessary id's, tabIndexes and placeholder
        /// </summary>
        public static string MakeNumberInput(ElementData elementData)
        {
			return "<input tabindex=\"" + Encode(elementData.TabIndex) + "\" type=\"number\" class=\"form-control\" name=\"" + Encode(elementData.Name) + "\" id=\"" + Encode(elementData.Id) + "\" placeholder=\"" + Encode(elementData.PlaceHolder) + "\"/>";
        }

        /// <summary>
        /// Creates a button in a defined format with the class, id, name and tabIndex that is passed within the elementdata param
        /// </summary>
		public static string MakeButton(ElementData elementData)
		{
			// PlaceHolder is written twice: as the placeholder attribute and as the visible button
			// caption. The button type keeps a click from submitting its form.
			return "<button tabindex=\"" + Encode(elementData.TabIndex) + "\" type=\"button\" class=\"form-control\" name=\"" + Encode(elementData.Name) + "\" id=\"" + Encode(elementData.Id) + "\" placeholder=\"" + Encode(elementData.PlaceHolder) + "\">" + Encode(elementData.PlaceHolder) + "</button>";
		}
    }
}
