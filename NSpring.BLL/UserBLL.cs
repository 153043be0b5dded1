/*
 * Forwards user calls to a service object taken from a Spring.NET XML container, and reports
 * whether repeated lookups of "exampleService" return the same instance.
 */
using System;
using NSpring.Service;
using NSpring.Model;
using Spring.Context;
using Spring.Context.Support;

namespace NSpring.BLL
{
    public class UserBLL
    {
        //创建Spring.net容器

        IApplicationContext ctx = new XmlApplicationContext(new string[] { "~/SpringConfig/spring.xml" });
        IUserService userService = null;


        public UserBLL()
        {
            // The cast throws if the configured object isn't an IUserService.
            userService = (IUserService)ctx.GetObject("exampleService");
        }

        /// <summary>
        /// 添加User
        /// </summary>
        public User AddUser(User user)
        {
            return userService.AddUser(user);
        }


        /// <summary>
        /// 测试AOP效果
        /// </summary>
        public string SendMsg()
        {
            return userService.SendMsg();
        }

        /// <summary>
        /// 验证Singleton配置在spring.xml的效果，每次得到的对象都相同
        /// </summary>
        public string Singleton()
        {
            // Compares the first lookup with a second one; they match when the container hands
            // back one shared instance.
            return userService.Equals(ctx.GetObject("exampleService")) ? "Singleton模式对象只被创建一次" : "非SIngleton每次请求对象都创建新实例";
        }
    }
}
