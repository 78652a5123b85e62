/*
 * Wraps a .NET value in a Java.Lang.Object for Java-side APIs.
 */
namespace App.Garvedor.mysql.Helper;

public class JavaObjectHolder<T> : Java.Lang.Object
{
	public T Value { get; set; } = default(T);


	public JavaObjectHolder()
	{
	}

	public JavaObjectHolder(T value)
	{
		Value = value;
	}
}
