/*
 * Builds, from a MethodInfo, a compiled delegate that takes an untyped target and an object array.
 * The delegate casts each argument to its parameter type, calls the method and boxes the result,
 * so later calls avoid reflection. Building it is costly, and MethodAccessorHelper keeps one per
 * method.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Lanlavik.Reflection
{
    /// <summary>
    /// Appel d'une méthode par un délégué compilé à partir d'un arbre d'expression.
    /// </summary>
    internal class FastMethodAccessor : IFastMethodAccessor
    {
        private readonly Func<object, object[], object> _invoker;

        public FastMethodAccessor(MethodInfo methodInfo)
        {
            if (methodInfo == null) throw new ArgumentNullException("methodInfo");

            ParameterExpression target = Expression.Parameter(typeof(object), "target");
            ParameterExpression arguments = Expression.Parameter(typeof(object[]), "arguments");
            ParameterInfo[] parameters = methodInfo.GetParameters();
            Expression[] callArguments = new Expression[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                // An array that is too short, or that holds an element of an incompatible type,
                // fails only when the delegate is called.
                callArguments[i] = Expression.Convert(Expression.ArrayIndex(arguments, Expression.Constant(i)), parameters[i].ParameterType);
            }

            // For a static method the instance is null, so whatever target is passed is ignored.
            Expression owner = methodInfo.IsStatic ? null : Expression.Convert(target, methodInfo.DeclaringType);
            Expression call = Expression.Call(owner, methodInfo, callArguments);
            // A void call is wrapped in a block ending in a null constant so that the delegate
            // still returns object.
            Expression body = methodInfo.ReturnType == typeof(void)
                ? (Expression)Expression.Block(call, Expression.Constant(null))
                : Expression.Convert(call, typeof(object));
            _invoker = Expression.Lambda<Func<object, object[], object>>(body, target, arguments).Compile();
        }

        public object Execute(object target, params object[] arguments)
        {
            // A null argument array is replaced by an empty one, so a parameterless method can be
            // called with null.
            return _invoker(target, arguments ?? new object[0]);
        }
    }
}
