/*
 * Builds one NHibernate session factory from the configuration read by Configure() when the class
 * is first used, opens a new session on each call, and closes the factory on request.
 */
using NHibernate;
using NHibernate.Cfg;

namespace NhibernateSample1 {
    public sealed class NHibernateHelper {
        private static readonly ISessionFactory sessionFactory;

        static NHibernateHelper() {
            sessionFactory = new Configuration().Configure().BuildSessionFactory();
        }

        public static ISession GetCurrentSession() {
            return sessionFactory.OpenSession();
        }

        public static void CloseSessionFactory() {
            if (sessionFactory != null) {
                sessionFactory.Close();
            }
        }
    }
}
