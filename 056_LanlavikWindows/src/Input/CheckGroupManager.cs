/*
 * Makes ICheckable elements that share a non-empty GroupName attached property mutually exclusive,
 * so that checking one unchecks the others. Setting the property adds the element to a static map
 * from group name to weak references and subscribes to its IsCheckedChanged event. Changing the
 * property first removes the element from its old group and unsubscribes it. When a member becomes
 * checked, the handler prunes dead references from its group and sets every other live member to
 * false.
 */
namespace Lanlavik.Windows.Input
{
  using System;
  using System.Collections.Generic;
  using System.Windows;


  /// <summary>
  /// Groupe d'éléments cochables (<see cref="ICheckable"/>) exclusifs : quand un élément du groupe est coché, les autres
  /// éléments du même groupe sont décochés.
  /// </summary>
  public static class CheckGroupManager
  {
    /// <summary>
    /// Nom du groupe de l'élément.
    /// </summary>
    public static readonly DependencyProperty GroupNameProperty =
      DependencyProperty.RegisterAttached("GroupName", typeof(string), typeof(CheckGroupManager), new UIPropertyMetadata(null, OnGroupNameChanged));

    /// <summary>
    /// Weak references keep group membership from holding elements alive. Dead entries are pruned
    /// in Remove and on each check.
    /// </summary>
    private static readonly Dictionary<string, List<WeakReference>> _groups = new Dictionary<string, List<WeakReference>>();

    /// <summary>
    /// Retourne le nom du groupe de l'élément.
    /// </summary>
    public static string GetGroupName(DependencyObject obj)
    {
      return (string)obj.GetValue(GroupNameProperty);
    }

    /// <summary>
    /// Affecte le nom du groupe de l'élément.
    /// </summary>
    public static void SetGroupName(DependencyObject obj, string value)
    {
      obj.SetValue(GroupNameProperty, value);
    }

    private static void OnGroupNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ICheckable checkable = d as ICheckable;
      if (checkable == null)
      {
        // Elements that are not ICheckable may carry the property, but they are never grouped.
        return;
      }

      string oldGroup = e.OldValue as string;
      if (!string.IsNullOrEmpty(oldGroup))
      {
        Remove(oldGroup, checkable);
        checkable.IsCheckedChanged -= Checkable_IsCheckedChanged;
      }

      string newGroup = e.NewValue as string;
      if (!string.IsNullOrEmpty(newGroup))
      {
        List<WeakReference> members;
        if (!_groups.TryGetValue(newGroup, out members))
        {
          members = new List<WeakReference>();
          _groups.Add(newGroup, members);
        }

        members.Add(new WeakReference(checkable));
        checkable.IsCheckedChanged += Checkable_IsCheckedChanged;
      }
    }

    private static void Remove(string groupName, ICheckable checkable)
    {
      List<WeakReference> members;
      if (_groups.TryGetValue(groupName, out members))
      {
        // Drops dead references as well as this element, and the group itself once it is empty.
        members.RemoveAll(reference => !reference.IsAlive || ReferenceEquals(reference.Target, checkable));
        if (members.Count == 0)
        {
          _groups.Remove(groupName);
        }
      }
    }

    private static void Checkable_IsCheckedChanged(object sender, ValueChangedEventArgs e)
    {
      ICheckable checkable = sender as ICheckable;
      DependencyObject element = sender as DependencyObject;
      // Only a change to true acts here. A change to false or null, including the ones this
      // handler causes on other members, returns at once.
      if (checkable == null || element == null || checkable.IsChecked != true)
      {
        return;
      }

      List<WeakReference> members;
      string groupName = GetGroupName(element);
      if (string.IsNullOrEmpty(groupName) || !_groups.TryGetValue(groupName, out members))
      {
        return;
      }

      members.RemoveAll(reference => !reference.IsAlive);
      // Iterates over a copy, so the enumeration still holds if setting IsChecked alters the list.
      foreach (WeakReference reference in members.ToArray())
      {
        ICheckable other = reference.Target as ICheckable;
        // The check against false also clears indeterminate (null) members. For example, if A is
        // checked while B is true and C is null, both B and C become false.
        if (other != null && !ReferenceEquals(other, checkable) && other.IsChecked != false)
        {
          other.IsChecked = false;
        }
      }
    }
  }
}
