/*
 * Sends form POST requests to remote endpoints and turns the JSON replies into strings, string
 * lists or copies of a SelectionInfo. Each request follows the same steps: build a
 * NameValueCollection, add one fixed header, upload with WebClient, decode the bytes as UTF-8 and
 * parse them with JObject. QuoteNode, EditForm and a_ are set once in the constructor and shared
 * by every call. QuoteNode and EditForm are read while the form is built, so an empty value throws
 * before anything is sent. Five of the seven calls check the reply and throw an Exception whose
 * message comes from the reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ElveRo
{
    internal class ActivityAttribute
    {
        private string quoteNodeValue;
        private string editFormValue;
        private string aValue;

        /// <summary>
        /// The setters do no validation. An empty QuoteNode or EditForm is only rejected later,
        /// when a request reads it.
        /// </summary>
        public ActivityAttribute(string quoteNode, string editForm, string a)
        {
            QuoteNode = quoteNode;
            EditForm = editForm;
            a_ = a;
        }

        /// <summary>
        /// Unlike the two properties below, a_ has no emptiness check. It is sent by
        /// ChangeDatabase(int, string) and exe.
        /// </summary>
        public string a_
        {
            get { return aValue; }
            set { aValue = value; }
        }

        public string EditForm
        {
            get
            {
                // The check runs on every read, not on assignment, so the error comes from
                // whichever request first sends this value.
                if (editFormValue.Length == 0)
                    throw new Exception(ImageToken.ChangeDatabase(191437));
                return editFormValue;
            }
            set { editFormValue = value; }
        }

        public string QuoteNode
        {
            get
            {
                if (quoteNodeValue.Length == 0)
                    throw new Exception(ImageToken.ChangeDatabase(191437));
                return quoteNodeValue;
            }
            set { quoteNodeValue = value; }
        }

        /// <summary>
        /// Posts the id, a_ and value. It returns each top-level property of the reply as its
        /// JProperty ToString text, with name and value together, in reply order. No status field
        /// is checked here.
        /// </summary>
        public List<string> ChangeDatabase(int id, string value)
        {
            Uri address = new Uri(ImageToken.ChangeDatabase(191486));
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(ImageToken.ChangeDatabase(191581), ImageToken.ChangeDatabase(191606));
                NameValueCollection values = new NameValueCollection
                {
                    { ImageToken.ChangeDatabase(191673), id.ToString() },
                    { ImageToken.ChangeDatabase(191698), a_ },
                    { ImageToken.ChangeDatabase(191711), value }
                };
                string response = Encoding.UTF8.GetString(client.UploadValues(address, values));
                JObject json = JObject.Parse(response);
                return ((IEnumerable)json).Cast<object>().Select(item => item.ToString()).ToList();
            }
        }

        /// <summary>
        /// Asks the endpoint for codes for one selection. It returns one Clone of the selection per
        /// returned code, each with Vonalkod set to that code.
        /// </summary>
        public List<SelectionInfo> ChangeDatabase(SelectionInfo selection)
        {
            List<SelectionInfo> result = new List<SelectionInfo>();
            Uri address = new Uri(ImageToken.ChangeDatabase(191734));
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(ImageToken.ChangeDatabase(191581), ImageToken.ChangeDatabase(191606));
                NameValueCollection values = new NameValueCollection
                {
                    { ImageToken.ChangeDatabase(105508), QuoteNode },
                    { ImageToken.ChangeDatabase(105491), EditForm },
                    { ImageToken.ChangeDatabase(191833), selection.variablePosition.previousAddress },
                    { ImageToken.ChangeDatabase(191844), selection.variablePosition.activeId },
                    { ImageToken.ChangeDatabase(191857), selection.variablePosition.parentValues },
                    { ImageToken.ChangeDatabase(191866), selection.QuoteNode },
                    { ImageToken.ChangeDatabase(191881), selection.variablePosition.valuesCache.ToString() },
                    { ImageToken.ChangeDatabase(191892), selection.afq.ToString() },
                    { ImageToken.ChangeDatabase(191905), selection.afp.ToString() },
                    { ImageToken.ChangeDatabase(191932), selection.parentValues },
                    { ImageToken.ChangeDatabase(191957), selection.UpdateMenuItem }
                };
                // A null in these members leaves the matching key out of the form instead of
                // sending it.
                if (selection.variablePosition.variablePosition != null)
                    values.Add(ImageToken.ChangeDatabase(191980), selection.variablePosition.variablePosition);
                if (selection.variablePosition.optionsHandle != null)
                    values.Add(ImageToken.ChangeDatabase(60240), selection.variablePosition.optionsHandle);
                if (selection.variablePosition.activeData != null)
                    values.Add(ImageToken.ChangeDatabase(191991), selection.variablePosition.activeData);
                values.Add(ImageToken.ChangeDatabase(192002), selection.variablePosition.activeData);
                // afk is optional in the same way. When it is null, its key is not added.
                if (selection.afk != null)
                    values.Add(ImageToken.ChangeDatabase(192031), selection.afk);

                string response = Encoding.UTF8.GetString(client.UploadValues(address, values));
                JObject json = JObject.Parse(response);
                // The status field must equal the expected value. Any other value raises the
                // reply's message field as an Exception, and no list is built.
                if ((string)json[ImageToken.ChangeDatabase(192044)] != ImageToken.ChangeDatabase(192057))
                    throw new Exception((string)json[ImageToken.ChangeDatabase(192062)]);

                // Each array element becomes its ToString text. An empty array returns an empty
                // list.
                List<string> codes = ((IEnumerable)json[ImageToken.ChangeDatabase(192075)]).Cast<object>().Select(item => item.ToString()).ToList();
                foreach (string code in codes)
                {
                    // For codes X and Y the result holds two clones that differ only in Vonalkod
                    // (X and Y).
                    SelectionInfo copy = (SelectionInfo)selection.Clone();
                    copy.Vonalkod = code;
                    result.Add(copy);
                }
                return result;
            }
        }

        /// <summary>
        /// Sends the Vonalkod of every selection as one joined field. It does not parse the reply;
        /// it appends the raw text to a file and returns true whenever no exception escapes.
        /// </summary>
        public bool ChangeDatabase(List<SelectionInfo> selections)
        {
            Uri address = new Uri(ImageToken.ChangeDatabase(192094));
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(ImageToken.ChangeDatabase(191581), ImageToken.ChangeDatabase(191606));
                NameValueCollection values = new NameValueCollection();
                values.Add(ImageToken.ChangeDatabase(105508), QuoteNode);
                values.Add(ImageToken.ChangeDatabase(105491), EditForm);
                // Aggregate puts each item in front of the text built so far, so the order is
                // reversed. For A, B, C the text is C, separator, B, separator, A, separator.
                // TrimEnd then removes any trailing '|' characters.
                values.Add(ImageToken.ChangeDatabase(192191),
                    selections.Aggregate(string.Empty, (all, item) => item.Vonalkod + ImageToken.ChangeDatabase(485114) + all).TrimEnd('|'));
                string response = Encoding.UTF8.GetString(client.UploadValues(address, values));
                // AppendAllText creates the file if needed. It adds this reply after earlier ones
                // and does not overwrite them.
                File.AppendAllText(ImageToken.ChangeDatabase(192206), response);
                return true;
            }
        }

        /// <summary>
        /// Sends only QuoteNode and EditForm and returns the reply's status field as text.
        /// </summary>
        public string UpdateMenuItem()
        {
            Uri address = new Uri(ImageToken.ChangeDatabase(192227));
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(ImageToken.ChangeDatabase(191581), ImageToken.ChangeDatabase(191606));
                NameValueCollection values = new NameValueCollection
                {
                    { ImageToken.ChangeDatabase(105508), QuoteNode },
                    { ImageToken.ChangeDatabase(105491), EditForm }
                };
                string response = Encoding.UTF8.GetString(client.UploadValues(address, values));
                JObject json = JObject.Parse(response);
                // Any message value other than the empty string is treated as an error and thrown.
                if ((string)json[ImageToken.ChangeDatabase(192062)] != "")
                    throw new Exception((string)json[ImageToken.ChangeDatabase(192062)]);
                return (string)json[ImageToken.ChangeDatabase(192044)];
            }
        }

        /// <summary>
        /// Sends a_ with the selection's parentValues and returns one field of the reply.
        /// </summary>
        public string exe(SelectionInfo selection)
        {
            Uri address = new Uri(ImageToken.ChangeDatabase(192330));
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(ImageToken.ChangeDatabase(191581), ImageToken.ChangeDatabase(191606));
                NameValueCollection values = new NameValueCollection
                {
                    { ImageToken.ChangeDatabase(191698), a_ },
                    { ImageToken.ChangeDatabase(192429), selection.parentValues }
                };
                string response = Encoding.UTF8.GetString(client.UploadValues(address, values));
                JObject json = JObject.Parse(response);
                // This tests whether the key exists, not its value. A present error key, even with
                // an empty or JSON null value, is thrown.
                if ((object)json[ImageToken.ChangeDatabase(192456)] != null)
                    throw new Exception((string)json[ImageToken.ChangeDatabase(192456)]);
                return (string)json[ImageToken.ChangeDatabase(192469)];
            }
        }

        /// <summary>
        /// Builds the same reversed, joined field as the Vonalkod batch call, but from
        /// parentValues. It returns the status text, which after the check equals the expected
        /// success value.
        /// </summary>
        public string exf(List<SelectionInfo> selections)
        {
            Uri address = new Uri(ImageToken.ChangeDatabase(192496));
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(ImageToken.ChangeDatabase(191581), ImageToken.ChangeDatabase(191606));
                NameValueCollection values = new NameValueCollection();
                values.Add(ImageToken.ChangeDatabase(105508), QuoteNode);
                values.Add(ImageToken.ChangeDatabase(105491), EditForm);
                values.Add(ImageToken.ChangeDatabase(192191),
                    selections.Aggregate(string.Empty, (all, item) => item.parentValues + ImageToken.ChangeDatabase(485114) + all).TrimEnd('|'));
                string response = Encoding.UTF8.GetString(client.UploadValues(address, values));
                JObject json = JObject.Parse(response);
                if ((string)json[ImageToken.ChangeDatabase(192044)] != ImageToken.ChangeDatabase(192057))
                    throw new Exception((string)json[ImageToken.ChangeDatabase(192062)]);
                return (string)json[ImageToken.ChangeDatabase(192044)];
            }
        }

        /// <summary>
        /// Builds a filter form from the query, adding only the members it sets. After the status
        /// check it returns the reply's list field as strings.
        /// </summary>
        public List<string> ChangeDatabase(QueueResolver query)
        {
            Uri address = new Uri(ImageToken.ChangeDatabase(192595));
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(ImageToken.ChangeDatabase(191581), ImageToken.ChangeDatabase(191606));
                NameValueCollection values = new NameValueCollection
                {
                    { ImageToken.ChangeDatabase(105508), QuoteNode },
                    { ImageToken.ChangeDatabase(105491), EditForm }
                };
                // Numeric members are compared with zero and string members with null, so 0 or
                // null leaves that key out.
                if (query.EditForm != 0)
                    values.Add(ImageToken.ChangeDatabase(192698), query.EditForm.ToString());
                if (query.PrintNetwork != null)
                    values.Add(ImageToken.ChangeDatabase(192703), query.PrintNetwork);
                if (query.UpdateMenuItem != null)
                    values.Add(ImageToken.ChangeDatabase(191844), query.UpdateMenuItem);
                if (query.QuoteNode != null)
                    values.Add(ImageToken.ChangeDatabase(191857), query.QuoteNode);
                if (query.ChangeDatabase != 0)
                    values.Add(ImageToken.ChangeDatabase(191881), query.ChangeDatabase.ToString());
                if (query.EditForm != null)
                    values.Add(ImageToken.ChangeDatabase(191991), query.EditForm);
                if (query.ChangeDatabase != null)
                    values.Add(ImageToken.ChangeDatabase(60240), query.ChangeDatabase);

                string response = Encoding.UTF8.GetString(client.UploadValues(address, values));
                JObject json = JObject.Parse(response);
                if ((string)json[ImageToken.ChangeDatabase(192044)] != ImageToken.ChangeDatabase(192057))
                    throw new Exception((string)json[ImageToken.ChangeDatabase(192062)]);
                // Each element of the list field is returned as its ToString text, in reply order.
                return ((IEnumerable)json[ImageToken.ChangeDatabase(192718)]).Cast<object>().Select(item => item.ToString()).ToList();
            }
        }
    }
}
