/*
 * Holds an effect's name, description and on/off flag; the flag starts off and the empty
 * constructor sets nothing else.
 */
using System;

namespace WelsaRioSync.Classes
{
    public class Effect
    {
        public String Name
        {
            get;
            set;
        }
        public String Description
        {
            get;
            set;
        }
        public Boolean IsActivated
        {
            get;
            set;
        } = false;

        public Effect()
        {

        }
    }
}
