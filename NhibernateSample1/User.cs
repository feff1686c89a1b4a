/*
 * Holds one user row as an id, a name and a password, each behind a virtual property so NHibernate
 * can build lazy-loading proxies of the class.
 */
using System;

namespace NhibernateSample1 {
    public class User {
        #region ctor

        /// <summary>
        /// NHibernate needs this parameterless constructor to create instances when it loads rows.
        /// </summary>
        public User() {
        }

        #endregion ctor

        #region fields

        /// <summary>
        /// Filled in by NHibernate when the user is saved, which is why Add can read it back
        /// afterwards.
        /// </summary>
        private Int32 _id;
        private string _name;
        private string _pwd;

        #endregion fields

        #region property

        /// <summary>UserID</summary>
        /// <returns>The UserID value.</returns>
        public virtual Int32 Id {
            get {
                return _id;
            }
            set {
                _id = value;
            }
        }

        /// <summary>用户名</summary>
        /// <returns>The value of UserName.</returns>
        public virtual string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        /// <summary>密码</summary>
        /// <returns>The value of PassWord.</returns>
        public virtual string Pwd {
            get {
                return _pwd;
            }
            set {
                _pwd = value;
            }
        }

        #endregion property
    }
}
