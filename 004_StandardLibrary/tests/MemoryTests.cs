using System;
using System.Runtime.InteropServices;
using ATL;
using Gdiplus;
using NativeTypes;
using StandardLibrary;

public unsafe class MemoryTests
{
	[Fact]
	public void ObjectIsAllocatedAndDeleted()
	{
		void* block = Module1.AllocateObject(16);
		Assert.Contains((nint)block, CRuntimeStub.Live);
		Module1.DeleteMemory(block);
		Assert.DoesNotContain((nint)block, CRuntimeStub.Live);
	}

	[Fact]
	public void ProxiesPointBackToTheirOwners()
	{
		ControlBlockRef block;
		NodeHolder holder;
		Assert.True(Module1.AllocateControlBlock(&block, null) == &block);
		Assert.True(Module1.AllocateNodeHolder(&holder, null) == &holder);
		// The first field of each owner holds a proxy whose own first field holds the owner's
		// address.
		Assert.Equal((long)&block, **(long**)&block);
		Assert.Equal((long)&holder, **(long**)&holder);
		// The proxy block that AllocateControlBlock stored in the owner is freed here, so it does
		// not stay in Live.
		Module1.DeleteMemory(*(void**)&block);
		Module1.ReleaseNodeHolder(&holder);
	}

	[Fact]
	public void LinksAreAssignedAndANullTargetIsSkipped()
	{
		NodeListContainer._Node* node = (NodeListContainer._Node*)0x10, slot = null;
		ListNodeBase._Node* listNode = (ListNodeBase._Node*)0x20, listSlot = null;
		Module1.AssignNodeLink(null, &slot, &node);
		Module1.AssignListNodeLink(null, &listSlot, &listNode);
		// A null slot must be skipped rather than written through, so these calls must not fault.
		Module1.AssignNodeLink(null, null, &node);
		Module1.AssignListNodeLink(null, null, &listNode);
		Assert.True(slot == node && listSlot == listNode);
	}

	[Fact]
	public void ReleaseFunctionsFreeTheirBlocks()
	{
		nint[] blocks = new nint[5];
		for (int i = 0; i < blocks.Length; i++)
		{
			blocks[i] = (nint)Module1.AllocateObject(8);
		}
		HeapHolder heap;
		NodeHolder holder;
		*(nint*)&heap = blocks[3];
		*(nint*)&holder = blocks[4];
		Module1.ReleaseNode(null, (NodeListContainer._Node*)blocks[0], 1);
		Module1.ReleaseListNode(null, (ListNodeBase._Node*)blocks[1], 1);
		Module1.ReleaseImageNode(null, (Image**)blocks[2], 1);
		Module1.ReleaseHeapBlock(&heap);
		Module1.ReleaseNodeHolder(&holder);
		// None of the five blocks may still be in Live.
		Assert.DoesNotContain(blocks, CRuntimeStub.Live.Contains);
	}

	[Fact]
	public void ReleaseFontDeletesTheNativeFontAndFreesTheWrapperOnFlag1()
	{
		GdiplusStub.Freed.Clear();
		foreach (uint flags in new uint[] { 0, 1 })
		{
			Font* font = (Font*)NativeMemory.Alloc(16);
			*(long*)font = 0x900 + flags;
			Assert.True(Module1.ReleaseFont(font, flags) == font);
			Assert.Equal(("Font", 0x900L + flags), GdiplusStub.Deleted[^1]);
			Assert.Equal(flags == 1, GdiplusStub.Freed.Contains((nint)font));
		}
	}

	[Fact]
	public void ArgbColorIsOpaque()
	{
		Color color;
		Assert.True(Module1.MakeArgbColor(&color, 0x12, 0x34, 0x56) == &color);
		// The alpha is 0xFF above r, g and b: 0x12, 0x34, 0x56 give 0xFF123456.
		Assert.Equal(0xFF123456u, *(uint*)&color);
	}

	[Fact]
	public void TimeIsSetToNow()
	{
		CTime time;
		long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		Module1.SetToCurrentTime(&time);
		Assert.InRange(*(long*)&time, before, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
	}

	[Fact]
	public void ExitHandlersRunSecondThenFirst()
	{
		CRuntimeStub.ExitFunctions.Clear();
		Module1.RegisterFirstExitHandler();
		Module1.RegisterSecondExitHandler();
		// RunExitFunctions runs the last registered first, so ReleaseAudioAtExit runs before
		// ForgetMutexAtExit.
		Assert.Equal(new Action[] { Module1.ForgetMutexAtExit, Module1.ReleaseAudioAtExit }, CRuntimeStub.ExitFunctions);
		Module1.g_hMutex = (void*)0x44;
		Module1.g_pNotifyWnd = (HWND__*)0x10;
		Module1.ReinitAudioVolume();
		CRuntimeStub.RunExitFunctions();
		Assert.True(Module1.g_hMutex == null && Module1.g_pNotifyWnd == null && !AudioStub.Initialized);
	}

	[Fact]
	public void VariantIsInitialisedAndCleared()
	{
		_variant_t variant;
		*(long*)&variant = -1;
		Assert.True(Module1.InitVariant(&variant) == &variant);
		Assert.Equal(0, *(ushort*)&variant);
		*(ushort*)&variant = 8;
		*(nint*)((byte*)&variant + 8) = Marshal.StringToBSTR("text");
		Module1.ClearVariant(&variant);
		Assert.Equal(0, *(ushort*)&variant);
	}
}
