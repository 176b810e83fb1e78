// Client functions that the pages' code calls.

// Masks: "@!" upper-case text; "9" (or d, M, y in a date format) a digit, any other character literal.
function MaskValue(value, mask, reverse) {
	if (mask.indexOf('@!') == 0) return value.toUpperCase();
	mask = mask.replace(/[dMyHms]/g, '9');
	var digits = value.replace(/\D/g, ''), result = '';
	if (reverse) {
		for (var i = mask.length - 1, j = digits.length - 1; i >= 0 && j >= 0; i--)
			result = (mask.charAt(i) == '9' ? digits.charAt(j--) : mask.charAt(i)) + result;
		return result;
	}
	for (var i = 0, j = 0; i < mask.length && j < digits.length; i++)
		result += mask.charAt(i) == '9' ? digits.charAt(j++) : mask.charAt(i);
	return result;
}

function ApplyMaskTo(element) {
	element.value = MaskValue(element.value, element.getAttribute('mask'), element.getAttribute('maskreverse') == 'true');
}

function ApplyMask(id) {
	var element = document.getElementById(id);
	if (!element || element.maskApplied) return;
	element.maskApplied = true;
	element.addEventListener('input', function () { ApplyMaskTo(element); });
}

function OnMaskBlur() {
	var element = window.event && window.event.target;
	if (element && element.getAttribute('mask')) ApplyMaskTo(element);
}

function InitializeClient() {
	var elements = document.querySelectorAll('[mask]');
	for (var i = 0; i < elements.length; i++) if (elements[i].id) ApplyMask(elements[i].id);
	TrackPostBack();
}

// Enter moves the focus to the next field.
function TabOnEnter(event) {
	if (event.keyCode != 13) return true;
	var fields = Array.prototype.filter.call(document.querySelectorAll('input, select, textarea'), function (f) { return f.type != 'hidden' && !f.disabled; });
	var next = fields[fields.indexOf(event.target) + 1];
	if (next) next.focus();
	return false;
}

// Windows: the page opens in a frame over the calling page; inside it, GetRadWindow() gives the window.
function Navigate(url, inWindow, name, options) {
	var box = document.createElement('div'), frame = document.createElement('iframe'), close = document.createElement('button');
	box.className = 'window' + (options && options.Modal ? ' modal' : '');
	close.type = 'button';
	close.textContent = '\u2716';
	close.onclick = function () { box.parentNode.removeChild(box); };
	frame.src = url;
	frame.radWindow = {
		close: close.onclick,
		Caller: { Refresh: function () { if (window.__doPostBack) __doPostBack('', ''); else location.reload(); } }
	};
	box.appendChild(close);
	box.appendChild(frame);
	document.body.appendChild(box);
}

function GetRadWindow() { return window.frameElement && window.frameElement.radWindow; }

function NavigateBrowser(url) { window.location.href = url; }

function NavigatePopup(url) { if (!window.open(url, '_blank')) Navigate(url, true, null, {}); }

function sweetAlert_SweetAlert1() { alert('Registro salvo com sucesso.'); }

function sweetAlert_SweetAlert2() { alert('Não foi possível salvar o registro.'); }

// File fields are read-only ('True') in the browse state.
function AdjustFileUploader(readOnly) {
	var files = document.querySelectorAll('input[type=file]');
	for (var i = 0; i < files.length; i++) files[i].disabled = readOnly == 'True';
}

// Clicking a field of the form opens the form's fields for editing.
function InitiateEditAuto() {
	var fields = document.querySelectorAll('[enableedit]');
	for (var i = 0; i < fields.length; i++) fields[i].disabled = false;
}

// Validation: jQuery(container).validationEngine() checks, when a grid row is updated or inserted, the
// fields marked data-validation-engine="validate[funcCall[Name]]": the function Name(field) returns a
// message for a bad value; without it the field must not be empty (message: data-validation-message).
var PostBackAction = '';
document.addEventListener('click', function (e) { PostBackAction = e.target.name || ''; }, true);

function TrackPostBack() {
	var postBack = window.__doPostBack;
	if (!postBack || postBack.tracked) return;
	window.__doPostBack = function (target, argument) { PostBackAction = target + '$' + argument; postBack(target, argument); };
	window.__doPostBack.tracked = true;
}

function RegisterClientValidateScript() { TrackPostBack(); }

function ValidateFields(container) {
	var fields = container.querySelectorAll('[data-validation-engine]');
	for (var i = 0; i < fields.length; i++) {
		var call = /funcCall\[(\w+)\]/.exec(fields[i].getAttribute('data-validation-engine')), check = call && window[call[1]];
		var message = check ? check(fields[i]) : (fields[i].value.trim() == '' ? fields[i].getAttribute('data-validation-message') || 'Campo obrigatório.' : null);
		if (message) {
			alert(message);
			fields[i].focus();
			return false;
		}
	}
	return true;
}

window.jQuery = window.jQuery || function (selector) {
	return {
		validationEngine: function () {
			var container = document.querySelector(selector);
			if (container) document.forms[0].onsubmit = function () { return !/Update|PerformInsert/.test(PostBackAction) || ValidateFields(container); };
		}
	};
};

document.addEventListener('DOMContentLoaded', InitializeClient);
