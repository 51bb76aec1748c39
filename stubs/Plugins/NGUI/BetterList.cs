// Stands in for NGUI's BetterList<T>: a growable list whose element count is the public field size.
using System.Collections.Generic;

public class BetterList<T>
{
    public T[] buffer;

    public int size = 0;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; i++)
        {
            yield return buffer[i];
        }
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            T[] grown = new T[buffer == null ? 32 : buffer.Length * 2];
            if (buffer != null)
            {
                System.Array.Copy(buffer, grown, size);
            }
            buffer = grown;
        }
        buffer[size++] = item;
    }
}
