/*
 * Holds the data for one upgrade entry: a title, a subtitle, an integer cost, any number of
 * description lines and an availability flag. It has no behaviour of its own, since each property
 * only reads or writes its backing field, and both constructors start the entry as available.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BugZapper
{
    public class UpgradeMenu
    {
        #region Properties
        private string _Title;
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        private string _Subtitle;
        public string Subtitle
        {
            get { return _Subtitle; }
            set { _Subtitle = value; }
        }

        private int _Cost;
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        private string[] _Description;
        public string[] Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private bool _Available;
        public bool IsAvailable
        {
            get { return _Available; }
            set { _Available = value; }
        }
        #endregion


        #region Constructors
        /// <summary>
        /// Leaves Title, Subtitle and Description null and Cost at zero, so a caller using this
        /// form must set them before reading them.
        /// </summary>
        public UpgradeMenu()
        {
            IsAvailable = true;
        }

        /// <summary>
        /// The parameters share the property names, so the this. prefix is what sends each value to
        /// the property; called with only three arguments, Description becomes an empty array, not
        /// null.
        /// </summary>
        public UpgradeMenu(string Title, string Subtitle, int Cost, params string[] Description)
        {
            this.Title = Title;
            this.Subtitle = Subtitle;
            this.Cost = Cost;
            this.Description = Description;
            this.IsAvailable = true;
        }
        #endregion
    }
}
