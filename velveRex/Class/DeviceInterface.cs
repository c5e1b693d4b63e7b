/*
 * Creates one zalvetroDevice section object per data kind and funnels each section's progress,
 * error and completion events into this class's three public events. The constructor subscribes
 * the private SendOn methods, one per section event. When a section fires, the matching method
 * re-raises the public event with that section's field as the first argument, so one subscriber
 * can tell by reference which section reported. The fields are the state shared between
 * construction and relaying, and the methods read them at fire time. Anything a section reports
 * before a subscriber attaches is dropped by the null checks.
 */
using System;
using System.Windows.Forms;

namespace velveRex.Class
{
    /// <summary>
    /// Holds no device logic of its own; all device work is done by the section objects reached
    /// through the public fields.
    /// </summary>
    public class DeviceInterface
    {

        #region 定义

        #region 事件定义
        /// <summary>
        /// Raised as (section, info, pos, max): the section object comes first, although the
        /// SendOnProgress methods receive pos and max before info.
        /// </summary>
        public event EventDeviceOnProgress OnProgress;
        /// <summary>
        /// Raised as (section, info, pos, errorInfo), passing on the section's own arguments in the
        /// same order.
        /// </summary>
        public event EventDeviceOnError OnError;
        /// <summary>
        /// Raised as (section, info, ok1); ok1 is passed through unchanged from the section's
        /// completion event.
        /// </summary>
        public event EventDeviceOnComplete OnComplete;
        #endregion

        #region 事件方法
        /// <summary>
        /// Subscribed to dept1.OnProgress as a method group, so its (pos, max, info) parameters
        /// must match that event. For example, a report of pos 3, max 10 and info "x" goes out as
        /// OnProgress(dept1, "x", 3, 10).
        /// </summary>
        void SendOnProgress(int pos, int max, String info)
        {
            // With no subscriber the event is null, and invoking it would throw
            // NullReferenceException, so the report is dropped instead.
            if (OnProgress != null)
            {
                OnProgress(dept1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to group1.OnProgress, and forwards with group1 as the first argument.
        /// </summary>
        void SendOnProgress2(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(group1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to danre1.OnProgress, and forwards with danre1 first.
        /// </summary>
        void SendOnProgress3(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(danre1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to upre1.OnProgress, and forwards with upre1 first.
        /// </summary>
        void SendOnProgress4(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(upre1, info, pos, max);
            }
        }

        /// <summary>
        /// Subscribed to zure1.OnProgress, and forwards with zure1 first.
        /// </summary>
        void SendOnProgress5(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(zure1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to bure1.OnProgress, and forwards with bure1 first.
        /// </summary>
        void SendOnProgress6(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(bure1, info, pos, max);
            }
        }

        /// <summary>
        /// Subscribed to rt1.OnProgress, and forwards with rt1 first.
        /// </summary>
        void SendOnProgress7(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(rt1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to linre1.OnProgress, and forwards with linre1 first.
        /// </summary>
        void SendOnProgress8(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(linre1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to totalre1.OnProgress, and forwards with totalre1 first.
        /// </summary>
        void SendOnProgress9(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(totalre1, info, pos, max);
            }
        }

        /// <summary>
        /// Subscribed to monthre1.OnProgress, and forwards with monthre1 first.
        /// </summary>
        void SendOnProgress10(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(monthre1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to dayre1.OnProgress, and forwards with dayre1 first.
        /// </summary>
        void SendOnProgress11(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(dayre1, info, pos, max);
            }
        }

        /// <summary>
        /// Subscribed to weekre1.OnProgress, and forwards with weekre1 first.
        /// </summary>
        void SendOnProgress12(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(weekre1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to hourre1.OnProgress, and forwards with hourre1 first.
        /// </summary>
        void SendOnProgress13(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(hourre1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to defBar1.OnProgress, and forwards with defBar1 first.
        /// </summary>
        void SendOnProgress14(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(defBar1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to discount1.OnProgress, and forwards with discount1 first.
        /// </summary>
        void SendOnProgress15(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(discount1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to hotkey1.OnProgress, and forwards with hotkey1 first.
        /// </summary>
        void SendOnProgress16(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(hotkey1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to ingredient1.OnProgress, and forwards with ingredient1 first.
        /// </summary>
        void SendOnProgress17(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(ingredient1, info, pos, max);
            }
        }

        /// <summary>
        /// Subscribed to othermsg1.OnProgress, and forwards with othermsg1 first.
        /// </summary>
        void SendOnProgress18(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(othermsg1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to unitwd1.OnProgress, and forwards with unitwd1 first.
        /// </summary>
        void SendOnProgress19(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(unitwd1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to plu1.OnProgress, and forwards with plu1 first.
        /// </summary>
        void SendOnProgress20(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(plu1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to jiqi1.OnProgress, and forwards with jiqi1 first.
        /// </summary>
        void SendOnProgress21(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(jiqi1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to label1.OnProgress, and forwards with label1 first.
        /// </summary>
        void SendOnProgress22(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(label1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to ad1.OnProgress, and forwards with ad1 first.
        /// </summary>
        void SendOnProgress24(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(ad1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to qr1.OnProgress, and forwards with qr1 first.
        /// </summary>
        void SendOnProgress25(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(qr1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to re1.OnProgress, and forwards with re1 first.
        /// </summary>
        void SendOnProgress26(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(re1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to ma1.OnProgress, and forwards with ma1 first.
        /// </summary>
        void SendOnProgress27(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(ma1, info, pos, max);
            }
        }

        /// <summary>
        /// Subscribed to program1.OnProgress, and forwards with program1 first.
        /// </summary>
        void SendOnProgress28(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(program1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to ban1.OnProgress, and forwards with ban1 first.
        /// </summary>
        void SendOnProgress29(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(ban1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to font1.OnProgress, and forwards with font1 first.
        /// </summary>
        void SendOnProgress30(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(font1, info, pos, max);
            }
        }
        /// <summary>
        /// Subscribed to taretb1.OnProgress, and forwards with taretb1 first.
        /// </summary>
        void SendOnProgress31(int pos, int max, String info)
        {
            if (OnProgress != null)
            {
                OnProgress(taretb1, info, pos, max);
            }
        }

        /// <summary>
        /// Subscribed to taretb1.OnError. Its (info, pos, errorInfo) parameters must match that
        /// event, and they are passed on in that order after taretb1.
        /// </summary>
        void SendOnError(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                // The null check drops the error when nothing is subscribed, so a section failure
                // then goes unreported outside the section.
                OnError(taretb1, info, pos, errorInfo);
            }
        }

        /// <summary>
        /// Subscribed to dept1.OnError, and forwards with dept1 as the first argument.
        /// </summary>
        void SendOnError1(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(dept1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to upre1.OnError, and forwards with upre1 first.
        /// </summary>
        void SendOnError2(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(upre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to danre1.OnError, and forwards with danre1 first.
        /// </summary>
        void SendOnError3(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(danre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to rt1.OnError, and forwards with rt1 first.
        /// </summary>
        void SendOnError4(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(rt1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to zure1.OnError, and forwards with zure1 first.
        /// </summary>
        void SendOnError5(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(zure1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to bure1.OnError, and forwards with bure1 first.
        /// </summary>
        void SendOnError6(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(bure1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to linre1.OnError, and forwards with linre1 first.
        /// </summary>
        void SendOnError7(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(linre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to totalre1.OnError, and forwards with totalre1 first.
        /// </summary>
        void SendOnError8(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(totalre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to monthre1.OnError, and forwards with monthre1 first.
        /// </summary>
        void SendOnError9(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(monthre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to dayre1.OnError, and forwards with dayre1 first.
        /// </summary>
        void SendOnError10(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(dayre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to weekre1.OnError, and forwards with weekre1 first.
        /// </summary>
        void SendOnError11(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(weekre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to hourre1.OnError, and forwards with hourre1 first.
        /// </summary>
        void SendOnError12(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(hourre1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to plu1.OnError, and forwards with plu1 first.
        /// </summary>
        void SendOnError13(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(plu1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to jiqi1.OnError, and forwards with jiqi1 first.
        /// </summary>
        void SendOnError14(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(jiqi1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to group1.OnError, and forwards with group1 first.
        /// </summary>
        void SendOnError15(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(group1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to defBar1.OnError, and forwards with defBar1 first.
        /// </summary>
        void SendOnError16(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(defBar1, info, pos, errorInfo);
            }
        }

        /// <summary>
        /// Subscribed to discount1.OnError, and forwards with discount1 first.
        /// </summary>
        void SendOnError17(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(discount1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to hotkey1.OnError, and forwards with hotkey1 first.
        /// </summary>
        void SendOnError18(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(hotkey1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to ingredient1.OnError, and forwards with ingredient1 first.
        /// </summary>
        void SendOnError19(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(ingredient1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to othermsg1.OnError, and forwards with othermsg1 first.
        /// </summary>
        void SendOnError20(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(othermsg1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to unitwd1.OnError, and forwards with unitwd1 first.
        /// </summary>
        void SendOnError21(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(unitwd1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to ad1.OnError, and forwards with ad1 first.
        /// </summary>
        void SendOnError22(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(ad1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to qr1.OnError, and forwards with qr1 first.
        /// </summary>
        void SendOnError23(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(qr1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to re1.OnError, and forwards with re1 first.
        /// </summary>
        void SendOnError24(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(re1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to ma1.OnError, and forwards with ma1 first.
        /// </summary>
        void SendOnError25(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(ma1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to label1.OnError, and forwards with label1 first.
        /// </summary>
        void SendOnError26(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(label1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to program1.OnError, and forwards with program1 first.
        /// </summary>
        void SendOnError27(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(program1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to ban1.OnError, and forwards with ban1 first.
        /// </summary>
        void SendOnError28(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(ban1, info, pos, errorInfo);
            }
        }
        /// <summary>
        /// Subscribed to font1.OnError, and forwards with font1 first.
        /// </summary>
        void SendOnError29(String info, int pos, String errorInfo)
        {
            if (OnError != null)
            {
                OnError(font1, info, pos, errorInfo);
            }
        }




        /// <summary>
        /// Subscribed to taretb1.OnComplete. Its (info, ok1) parameters must match that event, and
        /// ok1 tells subscribers whether the section's run succeeded as the section reports it.
        /// </summary>
        void SendOnComplete(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(taretb1, info, ok1);
            }
        }

        /// <summary>
        /// Subscribed to dept1.OnComplete, and forwards with dept1 as the first argument.
        /// </summary>
        void SendOnComplete1(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(dept1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to plu1.OnComplete, and forwards with plu1 first.
        /// </summary>
        void SendOnComplete2(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(plu1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to danre1.OnComplete, and forwards with danre1 first.
        /// </summary>
        void SendOnComplete3(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(danre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to upre1.OnComplete, and forwards with upre1 first.
        /// </summary>
        void SendOnComplete4(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(upre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to zure1.OnComplete, and forwards with zure1 first.
        /// </summary>
        void SendOnComplete5(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(zure1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to bure1.OnComplete, and forwards with bure1 first.
        /// </summary>
        void SendOnComplete6(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(bure1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to linre1.OnComplete, and forwards with linre1 first.
        /// </summary>
        void SendOnComplete7(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(linre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to totalre1.OnComplete, and forwards with totalre1 first.
        /// </summary>
        void SendOnComplete8(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(totalre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to monthre1.OnComplete, and forwards with monthre1 first.
        /// </summary>
        void SendOnComplete9(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(monthre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to dayre1.OnComplete, and forwards with dayre1 first.
        /// </summary>
        void SendOnComplete10(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(dayre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to weekre1.OnComplete, and forwards with weekre1 first.
        /// </summary>
        void SendOnComplete11(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(weekre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to hourre1.OnComplete, and forwards with hourre1 first.
        /// </summary>
        void SendOnComplete12(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(hourre1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to jiqi1.OnComplete, and forwards with jiqi1 first.
        /// </summary>
        void SendOnComplete13(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(jiqi1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to group1.OnComplete, and forwards with group1 first.
        /// </summary>
        void SendOnComplete14(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(group1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to defBar1.OnComplete, and forwards with defBar1 first.
        /// </summary>
        void SendOnComplete15(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(defBar1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to discount1.OnComplete, and forwards with discount1 first.
        /// </summary>
        void SendOnComplete16(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(discount1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to hotkey1.OnComplete, and forwards with hotkey1 first.
        /// </summary>
        void SendOnComplete17(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(hotkey1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to ingredient1.OnComplete, and forwards with ingredient1 first.
        /// </summary>
        void SendOnComplete18(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(ingredient1, info, ok1);
            }
        }
       
        /// <summary>
        /// Subscribed to othermsg1.OnComplete, and forwards with othermsg1 first.
        /// </summary>
        void SendOnComplete19(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(othermsg1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to unitwd1.OnComplete, and forwards with unitwd1 first.
        /// </summary>
        void SendOnComplete20(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(unitwd1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to label1.OnComplete, and forwards with label1 first.
        /// </summary>
        void SendOnComplete21(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(label1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to ad1.OnComplete, and forwards with ad1 first.
        /// </summary>
        void SendOnComplete22(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(ad1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to qr1.OnComplete, and forwards with qr1 first.
        /// </summary>
        void SendOnComplete23(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(qr1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to re1.OnComplete, and forwards with re1 first.
        /// </summary>
        void SendOnComplete24(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(re1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to ma1.OnComplete, and forwards with ma1 first.
        /// </summary>
        void SendOnComplete25(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(ma1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to rt1.OnComplete, and forwards with rt1 first.
        /// </summary>
        void SendOnComplete26(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(rt1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to program1.OnComplete, and forwards with program1 first.
        /// </summary>
        void SendOnComplete27(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(program1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to ban1.OnComplete, and forwards with ban1 first.
        /// </summary>
        void SendOnComplete28(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(ban1, info, ok1);
            }
        }
        /// <summary>
        /// Subscribed to font1.OnComplete, and forwards with font1 first.
        /// </summary>
        void SendOnComplete29(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(font1, info, ok1);
            }
        }
        void SendOnComplete30(String info, bool ok1)
        {
            if (OnComplete != null)
            {
                OnComplete(taretb1, info, ok1);
            }
        }
        #endregion

        #region 设备类定义

        #region zalvetroDevice
        /// <summary>
        /// Every section field is made in the constructor below, with its three events hooked to
        /// the section's SendOn methods.
        /// </summary>
        public zalvetroDevice.TDepartment dept1 = null;
        /// <summary>
        /// Each section field is read every time one of its SendOn methods fires, so subscribers
        /// receive whatever object the field holds at that moment. An object assigned here after
        /// construction carries none of this class's handlers, and the null initialisers are
        /// replaced in the constructor.
        /// </summary>
        public zalvetroDevice.TPLU plu1 = null;
        public zalvetroDevice.TGroup group1 = null;
        public zalvetroDevice.TDefBarCode defBar1 = null;
        public zalvetroDevice.TDiscount discount1 = null;
        public zalvetroDevice.THotKey hotkey1 = null;
        public zalvetroDevice.TIngredient ingredient1 = null;
        public zalvetroDevice.TOtherMsg othermsg1 = null;
        public zalvetroDevice.TUnitWeight unitwd1 = null;
        public zalvetroDevice.TXcLabel label1 = null;
        public zalvetroDevice.TProgram program1 = null;
        public zalvetroDevice.TBan ban1 = null;
        public zalvetroDevice.TFont font1 = null;
        public zalvetroDevice.TIAdMessage ad1 = null;
        public zalvetroDevice.TQRCodeMessage qr1 = null;
        /// <summary>
        /// taretb1's error and completion relays are the unnumbered SendOnError and SendOnComplete,
        /// while its progress relay is SendOnProgress31.
        /// </summary>
        public zalvetroDevice.TTaretable taretb1 = null;
        public zalvetroDevice.TReceipt re1 = null;
        public zalvetroDevice.TMarpro ma1 = null;
        public zalvetroDevice.TReport rt1 = null;
        public zalvetroDevice.TJiQi jiqi1 = null;
        public zalvetroDevice.TDanRe danre1 = null;
        public zalvetroDevice.TUpRe upre1 = null;
        public zalvetroDevice.TZuRe zure1 = null;
        public zalvetroDevice.TBuRe bure1 = null;
        public zalvetroDevice.TLinRe linre1 = null;
        public zalvetroDevice.TTotalRe totalre1 = null;
        public zalvetroDevice.TMonthRe monthre1 = null;
        public zalvetroDevice.TDayRe dayre1 = null;
        public zalvetroDevice.TWeekRe weekre1 = null;
        public zalvetroDevice.THourRe hourre1 = null;

        /// <summary>
        /// Makes each section's channel and hooks its progress, error and completion events to the
        /// section's SendOn methods above.
        /// </summary>
        public DeviceInterface()
        {
            // Each line creates a section and then subscribes its three relays. None of these
            // subscriptions is ever removed, so each section object's event lists keep this
            // instance reachable for as long as the section lives. The numbers in the handler
            // names differ between the progress, error and completion groups, so a section's
            // handlers are found by reading its line here.
            dept1 = new zalvetroDevice.TDepartment(); dept1.OnProgress += SendOnProgress; dept1.OnError += SendOnError1; dept1.OnComplete += SendOnComplete1;
            plu1 = new zalvetroDevice.TPLU(); plu1.OnProgress += SendOnProgress20; plu1.OnError += SendOnError13; plu1.OnComplete += SendOnComplete2;
            group1 = new zalvetroDevice.TGroup(); group1.OnProgress += SendOnProgress2; group1.OnError += SendOnError15; group1.OnComplete += SendOnComplete14;
            defBar1 = new zalvetroDevice.TDefBarCode(); defBar1.OnProgress += SendOnProgress14; defBar1.OnError += SendOnError16; defBar1.OnComplete += SendOnComplete15;
            discount1 = new zalvetroDevice.TDiscount(); discount1.OnProgress += SendOnProgress15; discount1.OnError += SendOnError17; discount1.OnComplete += SendOnComplete16;
            hotkey1 = new zalvetroDevice.THotKey(); hotkey1.OnProgress += SendOnProgress16; hotkey1.OnError += SendOnError18; hotkey1.OnComplete += SendOnComplete17;
            ingredient1 = new zalvetroDevice.TIngredient(); ingredient1.OnProgress += SendOnProgress17; ingredient1.OnError += SendOnError19; ingredient1.OnComplete += SendOnComplete18;
            othermsg1 = new zalvetroDevice.TOtherMsg(); othermsg1.OnProgress += SendOnProgress18; othermsg1.OnError += SendOnError20; othermsg1.OnComplete += SendOnComplete19;
            unitwd1 = new zalvetroDevice.TUnitWeight(); unitwd1.OnProgress += SendOnProgress19; unitwd1.OnError += SendOnError21; unitwd1.OnComplete += SendOnComplete20;
            label1 = new zalvetroDevice.TXcLabel(); label1.OnProgress += SendOnProgress22; label1.OnError += SendOnError26; label1.OnComplete += SendOnComplete21;
            program1 = new zalvetroDevice.TProgram(); program1.OnProgress += SendOnProgress28; program1.OnError += SendOnError27; program1.OnComplete += SendOnComplete27;
            ban1 = new zalvetroDevice.TBan(); ban1.OnProgress += SendOnProgress29; ban1.OnError += SendOnError28; ban1.OnComplete += SendOnComplete28;
            font1 = new zalvetroDevice.TFont(); font1.OnProgress += SendOnProgress30; font1.OnError += SendOnError29; font1.OnComplete += SendOnComplete29;
            ad1 = new zalvetroDevice.TIAdMessage(); ad1.OnProgress += SendOnProgress24; ad1.OnError += SendOnError22; ad1.OnComplete += SendOnComplete22;
            qr1 = new zalvetroDevice.TQRCodeMessage(); qr1.OnProgress += SendOnProgress25; qr1.OnError += SendOnError23; qr1.OnComplete += SendOnComplete23;
            taretb1 = new zalvetroDevice.TTaretable(); taretb1.OnProgress += SendOnProgress31; taretb1.OnError += SendOnError; taretb1.OnComplete += SendOnComplete;
            re1 = new zalvetroDevice.TReceipt(); re1.OnProgress += SendOnProgress26; re1.OnError += SendOnError24; re1.OnComplete += SendOnComplete24;
            ma1 = new zalvetroDevice.TMarpro(); ma1.OnProgress += SendOnProgress27; ma1.OnError += SendOnError25; ma1.OnComplete += SendOnComplete25;
            rt1 = new zalvetroDevice.TReport(); rt1.OnProgress += SendOnProgress7; rt1.OnError += SendOnError4; rt1.OnComplete += SendOnComplete26;
            jiqi1 = new zalvetroDevice.TJiQi(); jiqi1.OnProgress += SendOnProgress21; jiqi1.OnError += SendOnError14; jiqi1.OnComplete += SendOnComplete13;
            danre1 = new zalvetroDevice.TDanRe(); danre1.OnProgress += SendOnProgress3; danre1.OnError += SendOnError3; danre1.OnComplete += SendOnComplete3;
            upre1 = new zalvetroDevice.TUpRe(); upre1.OnProgress += SendOnProgress4; upre1.OnError += SendOnError2; upre1.OnComplete += SendOnComplete4;
            zure1 = new zalvetroDevice.TZuRe(); zure1.OnProgress += SendOnProgress5; zure1.OnError += SendOnError5; zure1.OnComplete += SendOnComplete5;
            bure1 = new zalvetroDevice.TBuRe(); bure1.OnProgress += SendOnProgress6; bure1.OnError += SendOnError6; bure1.OnComplete += SendOnComplete6;
            linre1 = new zalvetroDevice.TLinRe(); linre1.OnProgress += SendOnProgress8; linre1.OnError += SendOnError7; linre1.OnComplete += SendOnComplete7;
            totalre1 = new zalvetroDevice.TTotalRe(); totalre1.OnProgress += SendOnProgress9; totalre1.OnError += SendOnError8; totalre1.OnComplete += SendOnComplete8;
            monthre1 = new zalvetroDevice.TMonthRe(); monthre1.OnProgress += SendOnProgress10; monthre1.OnError += SendOnError9; monthre1.OnComplete += SendOnComplete9;
            dayre1 = new zalvetroDevice.TDayRe(); dayre1.OnProgress += SendOnProgress11; dayre1.OnError += SendOnError10; dayre1.OnComplete += SendOnComplete10;
            weekre1 = new zalvetroDevice.TWeekRe(); weekre1.OnProgress += SendOnProgress12; weekre1.OnError += SendOnError11; weekre1.OnComplete += SendOnComplete11;
            hourre1 = new zalvetroDevice.THourRe(); hourre1.OnProgress += SendOnProgress13; hourre1.OnError += SendOnError12; hourre1.OnComplete += SendOnComplete12;
        }






        #endregion

        #endregion
        #endregion
    }
}
