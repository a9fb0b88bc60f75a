/*
 * Declares contracts for the component model: activation, binding and sorting, cursor-style
 * browsing, decorators, weak-event handler storage, member and type descriptors, calls to and from
 * a native host, object providers and process monitors. Only signatures appear here, so the rules
 * below are those the signatures themselves impose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Lanlavik.Reflection;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Returns a string reply for a command and its arguments; the connector's CallFromNativeWorld
    /// event below uses EventHandler&lt;CallBackEventArgs&gt; rather than this delegate.
    /// </summary>
    public delegate string CallFromNativeWorldEventHandler(string command, string arguments);

    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }

    /// <summary>
    /// The base is written fully qualified because inside this namespace the bare name IBindingList
    /// means this interface itself, which cannot be its own base.
    /// </summary>
    public interface IBindingList : System.ComponentModel.IBindingList
    {
        bool SupportsIncrementalSearching { get; }

        int FindIncremental(System.ComponentModel.PropertyDescriptor propertyDescriptor, object key);
    }

    public interface IComparerProvider
    {
        IComparer SortComparer { get; }
    }

    /// <summary>
    /// A two-way cursor: Bof, Eof, IsFirst and IsLast test position, First, Last, Previous and Next
    /// move, and int bookmarks let a caller return to a row through GotoRow.
    /// </summary>
    public interface IDataBrowser
    {
        event EventHandler Scroll;

        bool SupportsScrollNotification { get; }

        int[] GetBookmarks();

        bool GotoRow(int bookMark);

        int CurrentBookmark { get; }

        bool FindKey(string key);

        bool FindKeyPartial(string key);

        void Open();

        string KeyName { get; set; }

        bool KeyNameCanChange { get; }

        bool Eof();

        bool IsLast();

        bool Bof();

        bool IsFirst();

        void First();

        void Last();

        void Previous();

        void Next();

        void Refresh();
    }

    /// <summary>
    /// The class constraint allows only reference types to be decorated; the wrapped instance is
    /// handed in after construction through SetDecoratedInstance.
    /// </summary>
    public interface IDecorator<TContract> where TContract : class
    {
        void SetDecoratedInstance(TContract decoratedObject);
    }

    public interface IHandlersRepository
    {
        void AddHandler(WeakEvent weakEvent, Delegate handler);

        void RemoveHandler(WeakEvent weakEvent, Delegate handler);

        /// <summary>
        /// The list is passed by ref, so an implementation may replace the caller's list rather
        /// than only append to it.
        /// </summary>
        void GetHandlers(WeakEvent weakEvent, object sender, ref List<Delegate> result);
    }

    public interface IIsAliveProvider
    {
        bool IsAlive { get; }
    }

    public interface IMemberDescriptor
    {
        MemberType MemberType { get; }

        Type ComponentType { get; }

        string Name { get; }

        string DisplayName { get; }

        string TypeFullName { get; }

        bool IsCloneableOrRestaurable { get; }

        object[] GetCustomAttributes(Type attributeType, bool inherit);

        object GetValue(object source);

        void SetValue(object destination, object value);
    }

    public interface INativeAware
    {
        void SetNativeWorldConnector(INativeWorldConnector value);

        bool IsConnected { get; }
    }

    public interface INativeWorldConnector
    {
        event EventHandler<CallBackEventArgs> CallFromNativeWorld;

        /// <summary>
        /// The ref result carries the caller's value in and whatever the implementation assigns
        /// back out.
        /// </summary>
        void ExecuteToNativeWorld(string command, string arguments, ref string result);

        /// <summary>
        /// Every implementation must assign the out businessResult before returning, even on paths
        /// with nothing to report.
        /// </summary>
        void ExecuteToNativeWorld(string command, string arguments, ref string result, out object businessResult);

        void SetLimitedLicenceWatermark(string watermark);
    }

    public interface INotifyInitialized
    {
        void OnInitialized();
    }

    public interface IObjectDescription
    {
        ObjectScope Scope { get; }

        Type DescriptedType { get; }

        IObjectDescription TranlateDescription { get; set; }

        Type OwnerType { get; }

        string Name { get; }
    }

    public interface IObjectProvider
    {
        TDescriptableObject InstanceFor<TDescriptableObject>(IObjectDescription<TDescriptableObject> description) where TDescriptableObject : class;

        void TranslateFor(IObjectDescription refDescription, IObjectDescription bindedDescription);
    }

    public interface IObjectProviderOwner : IObjectProvider
    {
        ObjectContext Context { get; }
    }

    /// <summary>
    /// Launch runs with a TContext and returns a TResult; both events carry the same argument type,
    /// one for state requests and one for cancel requests.
    /// </summary>
    public interface IProcessMonitor<TResult, TContext>
    {
        event EventHandler<ProcessMonitorRequestEventArgs<TResult, TContext>> RequestState;

        event EventHandler<ProcessMonitorRequestEventArgs<TResult, TContext>> RequestCancel;

        TResult Launch(TContext context);
    }

    public interface IRefreshableObject
    {
        void Refresh();
    }

    public interface ITypeDescriptor
    {
        Type OwnerType { get; }

        IMemberDescriptor[] MemberDescriptors { get; }

        bool TryGetDescriptor(string propertyName, out System.ComponentModel.PropertyDescriptor descriptor);

        bool TryGetPropertyInfo(string propertyName, out PropertyInfo propertyInfo);

        bool ContainsKey(string propertyName);

        IFastPropertyAccessor GetOrCreateAccessor(PropertyInfo propertyInfo);

        void RegisterDescriptor(FastPropertyDescriptor descriptor);

        FastPropertyDescriptor GetOrCreateFastPropertyDescriptor(PropertyInfo propertyInfo);

        object CreateInstance();

        object CreateInstance(object args1);

        object CreateInstance(object args1, object args2);

        object CreateInstance(object args1, object args2, object args3);

        object CreateInstance(object args1, object args2, object args3, object args4);

        object CreateInstance(object args1, object args2, object args3, object args4, object args5);
    }

    public interface IViewValueComparer : IComparer
    {
        /// <summary>
        /// Adds a five-argument comparison next to IComparer's two-argument Compare; lookupCache is
        /// optional and is null when a caller leaves it out.
        /// </summary>
        int Compare(object o1, object o2, object a1, object a2, object lookupCache = null);
    }
}
