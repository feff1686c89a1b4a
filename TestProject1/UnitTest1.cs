using Microsoft.VisualStudio.TestTools.UnitTesting;
using NhibernateSample1;

namespace TestProject1
{
    [TestClass]
    public class UnitTest1
    {
        /// <summary>
        /// Shared across test methods; Update and Delete each add their own row first, as MSTest
        /// makes no promise on order.
        /// </summary>
        static int uid;
        public UnitTest1()
        {
        }
        /// <summary>
        /// 测试生成数据库表结构
        /// </summary>
        [TestMethod]
        public void TestMethod1()
        {
            UserFixure fixure = new UserFixure();
            // Other tests need the generated tables to exist.
            Assert.IsTrue(fixure.ExportTable());
        }
        /// <summary>
        /// 测试添加对象
        /// </summary>
        [TestMethod]
        public void TestMethod2()
        {
            UserFixure fixure = new UserFixure();
            uid = fixure.Add();
            Assert.IsTrue(uid > 0);
        }
        /// <summary>
        /// 测试修改对象
        /// </summary>
        [TestMethod]
        public void TestMethod3()
        {
            UserFixure fixure = new UserFixure();
            uid = fixure.Add();
            Assert.IsTrue(fixure.Update(uid));
        }
        /// <summary>
        /// 测试删除对象
        /// </summary>
        [TestMethod]
        public void TestMethod4()
        {
            UserFixure fixure = new UserFixure();
            uid = fixure.Add();
            Assert.IsTrue(fixure.Delete(uid));
        }
        /// <summary>
        /// 测试查询对象
        /// </summary>
        [TestMethod]
        public void TestMethod5()
        {
            UserFixure fixure = new UserFixure();
            fixure.Add();
            Assert.IsTrue(fixure.Query().Count>0);
        }
        /// <summary>
        /// 测试删除不存在的对象
        /// </summary>
        [TestMethod]
        public void TestMethod6()
        {
            UserFixure fixure = new UserFixure();
            Assert.IsFalse(fixure.Delete(-1));
        }
    }
}
