/*
 * Drives a sample run of UserFixure that exports the table, adds two users, updates the first,
 * lists all users, deletes the first one twice, prints the remaining count and then closes the
 * shared session factory.
 */
using System;
using NhibernateSample1;

namespace Example {
    /// <summary>
    /// Runs each call of UserFixure once, in order, and prints what it returns.
    /// </summary>
    public class Program {
        public static void Main() {
            UserFixure fixure = new UserFixure();
            fixure.ExportTable();

            // The Int32 from the first Add is kept so that Update and both Delete calls target
            // that same user.
            Int32 first = fixure.Add();
            Console.WriteLine(first);
            Console.WriteLine(fixure.Add());

            Console.WriteLine(fixure.Update(first));

            foreach (User user in fixure.Query()) {
                Console.WriteLine(user.Id + " " + user.Name + " " + user.Pwd);
            }

            Console.WriteLine(fixure.Delete(first));
            // This repeats the delete on an id that was already deleted and prints what the
            // fixture returns for it.
            Console.WriteLine(fixure.Delete(first));

            Console.WriteLine(fixure.Query().Count);
            // This comes after every fixture call.
            NHibernateHelper.CloseSessionFactory();
        }
    }
}
