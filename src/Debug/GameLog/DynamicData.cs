/*
 * Keeps a growable buffer with a logical length. InsertEnd appends and grows the array in
 * 32-element steps, RemoveHead drops a prefix, and Reset shrinks back to the starting size. Only
 * the first Length entries of Data hold content.
 */
using System;

using UnityEngine;

public class DynamicData<T>
{
	private T[] data;
	// 初始长度
	private int initSize;
	// 当前长度
	private int length;

	// 每次扩容多一点
	private int deltaCapacity = 32;

	public DynamicData(int size = 256)
	{
		initSize = size;
		data = new T[size];
	}

	public int Capacity
	{
		get
		{
			return data.Length;
		}
	}

	public int Length
	{
		get
		{
			return length;
		}
	}

	public T[] Data
	{
		get
		{
			return data;
		}
	}

	/// <summary>
	/// Capacity grows only by whole multiples of deltaCapacity. For example, with capacity 256,
	/// length 250 and msgLength 40, the new length is 290, ceil(34/32) is 2, and the array becomes
	/// 320.
	/// </summary>
	public int InsertEnd(T[] msg, int msgLength)
	{
		int mNewLength = this.length + msgLength;
		int capacity = this.Capacity;
		if (mNewLength > capacity)
		{
			int multiple = Mathf.CeilToInt((mNewLength - capacity) * 1.0f / deltaCapacity);
			int newSize = capacity + multiple * deltaCapacity;
			Array.Resize(ref data, newSize);
		}
		try{
			Array.Copy(msg, 0, data, length, msgLength);
		} catch(Exception e) {
			Debug.Log("data.length => " + data.Length);
			Debug.Log("length => " + length);
			Debug.Log("msgLength => " + msgLength);
			Debug.Log("error => " + e.Message);
		}

		length = mNewLength;
		return length;
	}

	/// <summary>
	/// Shifts the remaining items to the front. For example, length 100 minus 30 leaves 70, so
	/// data[30..99] moves to 0..69. The tail is then cleared so no stale entries stay behind.
	/// </summary>
	public int RemoveHead(int msgLength)
	{
		length -= msgLength;
		if (length > 0)
			Array.Copy(data, msgLength, data, 0, length);

		Array.Clear(data, length, data.Length - length);
		return length;
	}

	// 重置包数组长度
	public void Reset()
	{
		length = 0;
		Array.Resize(ref data, initSize);
		Array.Clear(data, 0, data.Length);
	}
}
