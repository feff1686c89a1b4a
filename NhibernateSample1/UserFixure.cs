/*
 * Exercises the User mapping through create, read, update and delete. Each method opens its own
 * session from NHibernateHelper, works inside one transaction and closes the session in finally.
 * The session sits in a field shared by all methods, so one instance must not run two at once.
 * ExportTable recreates the tables the other methods use.
 */
using System;
using System.Collections;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace NhibernateSample1 {
    public class UserFixure {
        private ISession session = null;

        public UserFixure() { }

        public bool ExportTable() {
            try {
                // A separate configuration is read here because SchemaExport needs the
                // Configuration, which the helper keeps hidden behind its factory.
                Configuration cfg = new Configuration().Configure();

                session = NHibernateHelper.GetCurrentSession();
                ITransaction t = session.BeginTransaction();

                // The first true prints the DDL script to the console, and the second executes it
                // against the database.
                new SchemaExport(cfg).Create(true, true);

                t.Commit();


                return true;
            } catch (Exception e) {
                throw e;
            } finally {
                // Closed only while open, so an error from opening it is thrown as it is.
                if (session != null && session.IsOpen) {
                    session.Close();
                }
            }
        }

        /// 新增
        public Int32 Add() {
            try {
                User newUser = new User();
                // A fresh GUID string keeps names distinct across repeated runs.
                newUser.Name = Guid.NewGuid().ToString();
                newUser.Pwd = "124";

                session = NHibernateHelper.GetCurrentSession();
                ITransaction t = session.BeginTransaction();

                session.Save(newUser);
                t.Commit();

                return newUser.Id;
            } catch (Exception e) {
                throw e;
            } finally {
                if (session != null && session.IsOpen) {
                    session.Close();
                }
            }
        }

        /// 修改
        public bool Update(Int32 uid) {
            try {
                session = NHibernateHelper.GetCurrentSession();
                ITransaction t = session.BeginTransaction();

                // Load returns a proxy for the id rather than null, so an unknown id raises an
                // exception once the proxy is first used.
                User user = session.Load(typeof(User), uid) as User;
                if (user != null) {
                    user.Name = "updatedName";
                    session.SaveOrUpdate(user);
                    t.Commit();

                    // After the commit the session still caches this user, so this reload comes
                    // from the session cache and sees the new name.
                    user = session.Load(typeof(User), uid) as User;
                    if (user.Name == "updatedName") {
                        return true;
                    }
                }
                return false;
            } catch (Exception e) {
                throw e;
            } finally {
                if (session != null && session.IsOpen) {
                    session.Close();
                }
            }
        }

        /// 删除
        public bool Delete(Int32 uid) {
            try {
                session = NHibernateHelper.GetCurrentSession();
                ITransaction t = session.BeginTransaction();

                // Get, unlike Load, queries at once and returns null for an unknown id, so a
                // missing user gives false.
                User user = session.Get(typeof(User), uid) as User;
                if (user != null) {
                    session.Delete(user);
                    t.Commit();

                    user = session.Get(typeof(User), uid) as User;
                    if (user == null) {
                        return true;
                    }
                }

                return false;
            } catch (Exception e) {
                throw e;
            } finally {
                if (session != null && session.IsOpen) {
                    session.Close();
                }
            }
        }

        /// 查询
        public IList Query() {
            try {
                session = NHibernateHelper.GetCurrentSession();
                ITransaction t = session.BeginTransaction();

                // HQL over the mapped User class; the list is fully loaded before the session
                // closes in finally.
                IList users = session.CreateQuery("select u from User as u").List();
                t.Commit();

                return users;
            } catch (Exception e) {
                throw e;
            } finally {
                if (session != null && session.IsOpen) {
                    session.Close();
                }
            }
        }
    }
}
