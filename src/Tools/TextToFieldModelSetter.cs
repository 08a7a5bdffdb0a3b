/*
 * Writes formatted text into a model field. On start it binds to OnDisplayChanged and writes the
 * field once, either at once or after a delay, and then writes it again on each display change.
 */
using System;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Translation;
using org.ElvoMex.Tools.Texts;
using UnityEngine;

namespace SolreTec.Tools
{
    public class TextToFieldModelSetter : AHaveFormatField
    {
        /// <summary>
        /// A negative value writes on start without waiting; zero or more waits on the path first.
        /// </summary>
        [SerializeField] private float _delay = -1;
        [SerializeField] private string _field = "SystemMessage";

        public TextToFieldModelSetter()
        {
            AddStart(StartThis);
        }

        private void StartThis()
        {
            AutoBind("OnDisplayChanged", Changed);
            if (_delay >= 0)
            {
                Path.StopPath();
                Path.Wait(_delay).Action(Changed);
            }
            else
            {
                Changed();                
            }
        }

        private void Changed()
        {
            // Format and Model go to Text.Get, and its result replaces the value of the configured
            // field.
            Model.Set(_field, Text.Get(Format, Model));
        }
    }
}
