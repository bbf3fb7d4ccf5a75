/* CRM settings: fills the settings views' lists from the data each view publishes in the page and
   sends their actions to the settings handler, then shows the changed data. */
window.EVBERA = window.EVBERA || {};
EVBERA.CRM = EVBERA.CRM || {};

EVBERA.CRM.SettingsPage = (function () {
    var view, kind, data, handlerUrl, texts = {}, entityType = 1, onColor = null, onIcon = null;
    var colors = ['#8ab4e8', '#f3c26b', '#e36b6b', '#9fd39b', '#c9d9ee', '#f3e08b', '#d6d6d6', '#b39ddb',
        '#80cbc4', '#ffab91', '#a1887f', '#90a4ae', '#f48fb1', '#ce93d8', '#aed581', '#4fc3f7'];

    function esc(value) {
        return String(value == null ? '' : value).replace(/&/g, '&amp;').replace(/</g, '&lt;')
            .replace(/>/g, '&gt;').replace(/"/g, '&quot;').replace(/'/g, '&#39;');
    }

    function text(name) {
        return texts[name] || name;
    }

    function showMessage(message, isError) {
        var box = jq('#settingsMessage');
        if (!box.length) box = jq('<div id="settingsMessage"></div>').appendTo('body');
        box.toggleClass('error', !!isError).text(message).stop(true, true).show().delay(3000).fadeOut();
    }

    /* Sends an action; on success takes the view's changed data, shows it and calls done. */
    function post(fields, done) {
        jq.post(handlerUrl, fields, function (answer) {
            if (answer.error) {
                showMessage(answer.error, true);
                return;
            }
            if (answer.data != null) data = answer.data;
            render();
            if (done) done();
        }, 'json').fail(function (xhr) {
            showMessage(xhr.status + ' ' + xhr.statusText, true);
        });
    }

    /* A modal panel of the given rows; OK calls onOk(panel). */
    function openPanel(title, rowsHtml, onOk) {
        var panel = jq('<div class="settings-panel"><div class="container-header"></div><div class="container-body"></div>' +
            '<div class="middle-button-container"><a class="button blue middle panel-ok"></a><span class="splitter-buttons"></span>' +
            '<a class="button gray middle panel-cancel"></a></div></div>');
        panel.find('.container-header').text(title);
        panel.find('.container-body').html(rowsHtml);
        panel.find('.panel-ok').text(text('OK')).on('click', function () { onOk(panel); });
        panel.find('.panel-cancel').text(text('Cancel')).on('click', closePanel);
        jq.blockUI({ message: panel, css: { width: '460px', left: '50%', marginLeft: '-230px', top: '80px', textAlign: 'left', cursor: 'default', border: 'none' } });
        panel.find('input:text:first').focus();
        return panel;
    }

    function closePanel() {
        jq('.studio-action-panel').hide();
        jq.unblockUI();
    }

    function row(label, input) {
        return '<div class="crm-form-row"><label>' + esc(label) + '</label> ' + input + '</div>';
    }

    function swatch(color) {
        return '<span class="color-swatch" data-color="' + esc(color) + '" style="background:' + esc(color) + '"></span>';
    }

    function icon(name) {
        var title = jq('#iconsPanel_' + kind + ' label[data-imgName="' + name + '.png"]').attr('title');
        return '<label class="' + esc(name) + ' settings-icon" data-icon="' + esc(name) + '" title="' + esc(title) + '"></label>';
    }

    /* Shows a picker panel (#colorsPanel or an icons panel) under the element; choosing calls pick. */
    function openPicker(panel, anchor, pick) {
        var offset = jq(anchor).offset();
        panel.css({ left: offset.left, top: offset.top + jq(anchor).outerHeight() + 2 }).appendTo('body').show();
        if (panel.is('#colorsPanel')) onColor = pick; else onIcon = pick;
    }

    /* Shows an action menu under the row's menu link, the row's id set in the attribute. */
    function openMenu(menuId, attribute, link) {
        var menu = jq('#' + menuId), offset = jq(link).offset();
        jq('.studio-action-panel').hide();
        menu.attr(attribute, jq(link).attr('data-id'))
            .css({ left: offset.left, top: offset.top + jq(link).outerHeight() + 2 }).appendTo('body').show();
        return false;
    }

    function menuLink(menuId, attribute, id) {
        return '<a class="entity-menu" data-id="' + id + '" onclick="return EVBERA.CRM.SettingsPage.openMenu(\'' + menuId + '\', \'' + attribute + '\', this);">&#9662;</a>';
    }

    function find(list, id) {
        for (var i = 0; i < list.length; i++) if (String(list[i].id) === String(id)) return list[i];
        return null;
    }

    function entityItems() {
        for (var i = 0; i < data.length; i++) if (data[i].type === entityType) return data[i].items;
        return [];
    }

    function renderTabs(selector, entities) {
        var html = '';
        jq.each(entities, function (i, entity) {
            html += '<a class="settings-tab' + (entity.type === entityType ? ' active' : '') + '" data-type="' + entity.type + '">' + esc(entity.title) + '</a>';
        });
        jq(selector).html(html).find('a').on('click', function () {
            entityType = +jq(this).attr('data-type');
            render();
        });
    }

    /* Currencies */

    function renderRates(rates) {
        var html = '', defaultCode = jq('#defaultCurrency').val();
        jq.each(rates, function (code, rate) {
            html += '<div class="currency-rate" data-code="' + esc(code) + '">1 ' + esc(code) + ' = <input type="text" class="textEdit" value="' + esc(rate) + '" /> ' +
                '<span class="default-code">' + esc(defaultCode) + '</span> <a class="remove-rate">' + esc(text('Remove')) + '</a></div>';
        });
        jq('#currencyRateList').html(html);
        updateAddRate();
    }

    function currentRates() {
        var rates = {};
        jq('#currencyRateList .currency-rate').each(function () {
            rates[jq(this).attr('data-code')] = jq.trim(jq(this).find('input').val());
        });
        return rates;
    }

    function updateAddRate() {
        var code = jq('#currencySelector').val();
        jq('#currencyRateList .default-code').text(jq('#defaultCurrency').val());
        jq('#addCurrencyRate').toggleClass('disable', code === jq('#defaultCurrency').val() || jq('#currencyRateList [data-code="' + code + '"]').length > 0);
    }

    function initCurrency() {
        jq('#defaultCurrency, #currencySelector').on('change', updateAddRate);
        jq('#addCurrencyRate').on('click', function () {
            if (jq(this).hasClass('disable')) return;
            var rates = currentRates();
            rates[jq('#currencySelector').val()] = '';
            renderRates(rates);
            jq('#currencyRateList input:last').focus();
        });
        jq('#currencyRateList').on('click', '.remove-rate', function () {
            jq(this).closest('.currency-rate').remove();
            updateAddRate();
        });
        jq('#saveCurrencySettings').on('click', function () {
            var rates = currentRates(), code;
            for (code in rates) {
                if (!(parseFloat(rates[code]) > 0) || isNaN(rates[code])) {
                    showMessage(code + ': ' + text('InvalidRate'), true);
                    return;
                }
            }
            post({ action: 'saveCurrency', defaultCurrency: jq('#defaultCurrency').val(), rates: JSON.stringify(rates) }, function () {
                showMessage(text('Saved'));
            });
        });
        jq('#cancelCurrencySettings').on('click', render);
    }

    /* Custom fields */

    function fieldPanel(field) {
        var types = '';
        jq.each(['text', 'number', 'date', 'checkbox'], function (i, type) {
            types += '<option value="' + type + '"' + (field && field.type === type ? ' selected="selected"' : '') + '>' + esc(text('type_' + type)) + '</option>';
        });
        openPanel(field ? text('Edit') : jq('#createNewField').text(),
            row(text('Label'), '<input type="text" class="textEdit field-label" value="' + esc(field ? field.label : '') + '" />') +
            row(text('Type'), '<select class="field-type">' + types + '</select>'),
            function (panel) {
                post({ action: 'saveField', id: field ? field.id : 0, entityType: entityType, label: panel.find('.field-label').val(), fieldType: panel.find('.field-type').val() }, closePanel);
            });
    }

    /* Deal milestones */

    function milestonePanel(milestone) {
        var panel = openPanel(milestone ? text('Edit') : jq('#createNewDealMilestone').text(),
            row(text('Title'), '<input type="text" class="textEdit item-title" value="' + esc(milestone ? milestone.title : '') + '" />') +
            row(text('Probability'), '<input type="text" class="textEdit item-probability" value="' + (milestone ? milestone.probability : 0) + '" />') +
            row(text('Colour'), swatch(milestone ? milestone.color : colors[0])),
            function (panel) {
                post({ action: 'saveMilestone', id: milestone ? milestone.id : 0, title: panel.find('.item-title').val(),
                    probability: panel.find('.item-probability').val(), color: panel.find('.color-swatch').attr('data-color') }, closePanel);
            });
        bindSwatch(panel);
    }

    function bindSwatch(panel) {
        panel.find('.color-swatch').on('click', function () {
            var target = jq(this);
            openPicker(jq('#colorsPanel'), this, function (color) {
                target.attr('data-color', color).css('background', color);
            });
        });
        panel.find('.settings-icon').on('click', function () {
            var target = jq(this);
            openPicker(jq('#iconsPanel_' + kind), this, function (name) {
                var chosen = jq(icon(name));
                target.attr({ 'class': chosen.attr('class'), 'data-icon': name, title: chosen.attr('title') });
            });
        });
    }

    /* List items */

    function itemPanel(item) {
        var rows = row(text('Title'), '<input type="text" class="textEdit item-title" value="' + esc(item ? item.title : '') + '" />');
        if (kind === 1) rows += row(text('Colour'), swatch(item ? item.color : colors[0]));
        if (kind === 3 || kind === 4) rows += row(text('Icon'), icon(item && item.icon ? item.icon : jq('#iconsPanel_' + kind + ' label:first').attr('data-imgName').replace('.png', '')));
        var panel = openPanel(item ? text('Edit') : jq('#createNewItem').text(), rows, function (panel) {
            post({ action: 'saveListItem', listType: kind, id: item ? item.id : 0, title: panel.find('.item-title').val(),
                color: panel.find('.color-swatch').attr('data-color') || '', icon: panel.find('.settings-icon').attr('data-icon') || '' }, closePanel);
        });
        bindSwatch(panel);
    }

    /* Task templates */

    function templateTaskRow(task) {
        var categories = '<option value=""></option>';
        jq.each(data.categories, function (i, category) {
            categories += '<option value="' + category.id + '"' + (task && task.categoryId === category.id ? ' selected="selected"' : '') + '>' + esc(category.title) + '</option>';
        });
        return '<div class="template-task"><input type="text" class="textEdit task-title" placeholder="' + esc(text('Title')) + '" value="' + esc(task ? task.title : '') + '" /> ' +
            '<select class="task-category">' + categories + '</select> ' +
            '<input type="text" class="textEdit task-days" title="' + esc(text('Days')) + '" value="' + (task ? task.days : 0) + '" /> ' +
            '<a class="remove-task">' + esc(text('Remove')) + '</a></div>';
    }

    function templatePanel(template) {
        var tasks = '';
        jq.each(template ? template.tasks : [], function (i, task) { tasks += templateTaskRow(task); });
        var panel = openPanel(template ? text('Edit') : jq('#createNewTaskTemplate').text(),
            row(text('Title'), '<input type="text" class="textEdit template-title" value="' + esc(template ? template.title : '') + '" />') +
            '<div class="header-base-small">' + esc(text('Tasks')) + ' (' + esc(text('Title')) + ', ' + esc(text('Category')) + ', ' + esc(text('Days')) + ')</div>' +
            '<div class="template-tasks">' + tasks + '</div><a class="add-task">' + esc(text('AddTask')) + '</a>',
            function (panel) {
                var list = [];
                panel.find('.template-task').each(function () {
                    var category = jq(this).find('.task-category').val();
                    list.push({ title: jq(this).find('.task-title').val(), categoryId: category ? +category : null, days: parseInt(jq(this).find('.task-days').val(), 10) || 0 });
                });
                post({ action: 'saveTemplate', id: template ? template.id : 0, entityType: entityType, title: panel.find('.template-title').val(), tasks: JSON.stringify(list) }, closePanel);
            });
        panel.on('click', '.add-task', function () { panel.find('.template-tasks').append(templateTaskRow(null)); });
        panel.on('click', '.remove-task', function () { jq(this).closest('.template-task').remove(); });
    }

    /* Web-to-lead form */

    function writeFormCode() {
        var lines = ['<form method="post" action="' + esc(data.action) + '">'];
        var returnUrl = jq.trim(jq('#webToLeadReturnUrl').val());
        if (returnUrl) lines.push('    <input type="hidden" name="returnUrl" value="' + esc(returnUrl) + '" />');
        jq('#webToLeadTags input:checked').each(function () {
            lines.push('    <input type="hidden" name="tag" value="' + esc(jq(this).val()) + '" />');
        });
        jq('#webToLeadFields input:checked').each(function () {
            lines.push('    <p><label>' + esc(jq.trim(jq(this).parent().text())) + '</label> <input type="text" name="' + jq(this).val() + '" /></p>');
        });
        lines.push('    <p><input type="submit" value="' + esc(text('Send')) + '" /></p>', '</form>');
        jq('#webToLeadFormCode').val(lines.join('\n'));
    }

    function render() {
        var html = '';
        switch (view) {
            case 'currency':
                jq('#defaultCurrency').val(data.defaultCurrency);
                renderRates(data.rates);
                break;
            case 'custom_field':
                renderTabs('#CustomFieldsTabs', data);
                jq('#createNewField').removeClass('display-none');
                jq.each(entityItems(), function (i, field) {
                    html += '<li><span class="item-title">' + esc(field.label) + '</span> <span class="gray-text">' + esc(text('type_' + field.type)) + '</span> ' +
                        menuLink('customFieldActionMenu', 'fieldid', field.id) + '</li>';
                });
                jq('#customFieldList').html(html);
                break;
            case 'deal_milestone':
                jq.each(data, function (i, milestone) {
                    html += '<li>' + swatch(milestone.color) + ' <span class="item-title">' + esc(milestone.title) + '</span> <span class="gray-text">' +
                        milestone.probability + '%</span> ' + menuLink('dealMilestoneActionMenu', 'dealmilestoneid', milestone.id) + '</li>';
                });
                jq('#dealMilestoneList').html(html);
                break;
            case 'list':
                jq.each(data, function (i, item) {
                    html += '<li data-listitemid="' + item.id + '" data-relativecount="' + item.relativeCount + '">' +
                        (kind === 1 ? swatch(item.color) + ' ' : '') + (kind === 3 || kind === 4 ? icon(item.icon) + ' ' : '') +
                        '<span class="item-title">' + esc(item.title) + '</span> <span class="gray-text">' + esc(text('Used')) + ': ' + item.relativeCount + '</span> ' +
                        menuLink('listItemActionMenu', 'data-listitemid', item.id) + '</li>';
                });
                jq('#listView').html(html);
                break;
            case 'tag':
                renderTabs('#TagSettingsTabs', data);
                jq('#createNewTagSettings').removeClass('display-none');
                jq('.cbx_AddTagWithoutAskingContainer').toggleClass('display-none', entityType !== 1);
                jq.each(entityItems(), function (i, tag) {
                    html += '<li><span class="item-title">' + esc(tag.title) + '</span> <span class="gray-text">' + esc(text('Used')) + ': ' + tag.count + '</span>' +
                        (tag.count === 0 ? ' <a class="delete-tag" data-id="' + tag.id + '">' + esc(text('Delete')) + '</a>' : '') + '</li>';
                });
                jq('#tagList').html(html);
                break;
            case 'task_template':
                renderTabs('#TaskTemplateTabs', data.entities);
                var templates = [];
                jq.each(data.entities, function (i, entity) { if (entity.type === entityType) templates = entity.items; });
                jq.each(templates, function (i, template) {
                    html += '<li><span class="item-title">' + esc(template.title) + '</span> <a class="edit-template" data-id="' + template.id + '">' + esc(text('Edit')) + '</a> ' +
                        '<a class="delete-template" data-id="' + template.id + '">' + esc(text('Delete')) + '</a><ul>';
                    jq.each(template.tasks, function (j, task) {
                        var category = find(data.categories, task.categoryId);
                        html += '<li>' + esc(task.title) + (category ? ' <span class="gray-text">' + esc(category.title) + '</span>' : '') + ' <span class="gray-text">+' + task.days + '</span></li>';
                    });
                    html += '</ul></li>';
                });
                jq('#taskTemplateList').html(html);
                break;
            case 'web_to_lead':
                writeFormCode();
                break;
        }
    }

    function init(viewName, viewKind, viewData, url, viewTexts) {
        view = viewName;
        kind = viewKind;
        data = viewData;
        handlerUrl = url;
        texts = viewTexts;
        jq('#colorsPanel span').each(function () { jq(this).css('background', colors[+jq(this).attr('colorstyle') - 1]); });
        jq('#colorsPanel span').on('click', function () {
            if (onColor) onColor(colors[+jq(this).attr('colorstyle') - 1]);
            jq('#colorsPanel').hide();
        });
        jq('.iconsPanelSettings label').on('click', function () {
            if (onIcon) onIcon(jq(this).attr('data-imgName').replace('.png', ''));
            jq(this).parent().hide();
        });
        jq(document).on('click', function (e) {
            if (!jq(e.target).closest('.studio-action-panel, .entity-menu, .color-swatch, .settings-icon').length) jq('.studio-action-panel').hide();
        }).on('keyup', function (e) {
            if (e.which === 27 && PopupKeyUpActionProvider.EnableEsc) closePanel();
        });
        switch (view) {
            case 'currency':
                initCurrency();
                break;
            case 'custom_field':
                jq('#createNewField').on('click', function () { fieldPanel(null); });
                break;
            case 'deal_milestone':
                jq('#createNewDealMilestone').on('click', function () { milestonePanel(null); });
                break;
            case 'list':
                jq('#createNewItem').on('click', function () { itemPanel(null); });
                jq('#cbx_ChangeContactStatusWithoutAsking').on('change', function () {
                    post({ action: 'saveSetting', name: 'ChangeContactStatusGroupAuto', value: this.checked ? 'true' : '' });
                });
                jq('#deleteItemPopupOK').on('click', function () {
                    post({ action: 'deleteListItem', listType: kind, id: jq('#listItemActionMenu').attr('data-listitemid'), replaceId: jq('#itemForReplaceSelector').val() }, function () {
                        PopupKeyUpActionProvider.EnableEsc = true;
                        jq.unblockUI();
                    });
                });
                break;
            case 'tag':
                jq('#createNewTagSettings').on('click', function () {
                    openPanel(jq('#createNewTagSettings').text(), row(text('Title'), '<input type="text" class="textEdit item-title" />'), function (panel) {
                        post({ action: 'addTag', entityType: entityType, title: panel.find('.item-title').val() }, closePanel);
                    });
                });
                jq('#cbx_AddTagWithoutAsking').on('change', function () {
                    post({ action: 'saveSetting', name: 'AddTagToContactGroupAuto', value: this.checked ? 'true' : '' });
                });
                jq('#tagList').on('click', '.delete-tag', function () {
                    if (confirm(text('ConfirmDelete'))) post({ action: 'deleteTag', id: jq(this).attr('data-id') });
                });
                break;
            case 'task_template':
                jq('#createNewTaskTemplate').on('click', function () { templatePanel(null); });
                jq('#taskTemplateList').on('click', '.edit-template', function () {
                    var id = jq(this).attr('data-id');
                    jq.each(data.entities, function (i, entity) { if (find(entity.items, id)) templatePanel(find(entity.items, id)); });
                }).on('click', '.delete-template', function () {
                    if (confirm(text('ConfirmDelete'))) post({ action: 'deleteTemplate', id: jq(this).attr('data-id') });
                });
                break;
            case 'web_to_lead':
                var tags = '';
                jq.each(data.tags, function (i, tag) { tags += '<label><input type="checkbox" value="' + esc(tag) + '" /> ' + esc(tag) + '</label> '; });
                jq('#webToLeadTags').html(tags);
                jq('#webToLeadFormSettings').on('change keyup', 'input', writeFormCode);
                break;
            case 'common':
                jq('#saveCommonSettings').on('click', function () {
                    post({ action: 'saveSetting', name: 'ChangeContactStatusGroupAuto', value: jq('#ChangeContactStatusGroupAuto').val() }, function () {
                        post({ action: 'saveSetting', name: 'AddTagToContactGroupAuto', value: jq('#AddTagToContactGroupAuto').val() }, function () {
                            showMessage(text('Saved'));
                        });
                    });
                });
                break;
        }
        render();
    }

    return {
        init: init,
        openMenu: openMenu,
        showEditFieldPanel: function () {
            var id = jq('#customFieldActionMenu').hide().attr('fieldid');
            fieldPanel(find(entityItems(), id));
        },
        deleteField: function () {
            var id = jq('#customFieldActionMenu').hide().attr('fieldid');
            if (confirm(text('ConfirmDelete'))) post({ action: 'deleteField', id: id });
        },
        showEditDealMilestonePanel: function () {
            milestonePanel(find(data, jq('#dealMilestoneActionMenu').hide().attr('dealmilestoneid')));
        },
        deleteDealMilestone: function () {
            var id = jq('#dealMilestoneActionMenu').hide().attr('dealmilestoneid');
            if (confirm(text('ConfirmDelete'))) post({ action: 'deleteMilestone', id: id });
        },
        showEditItemPanel: function () {
            itemPanel(find(data, jq('#listItemActionMenu').hide().attr('data-listitemid')));
        },
        deleteItem: function () {
            var menu = jq('#listItemActionMenu').hide(), id = menu.attr('data-listitemid'), item = find(data, id);
            if (item.relativeCount > 0 && kind === 3) {
                var options = '';
                jq.each(data, function (i, other) {
                    if (other.id !== item.id) options += '<option value="' + other.id + '">' + esc(other.title) + '</option>';
                });
                jq('#itemForReplaceSelector').remove();
                jq('#itemForReplaceSelectorContainer').append('<select id="itemForReplaceSelector">' + options + '</select>');
                PopupKeyUpActionProvider.EnableEsc = false;
                jq.blockUI({ message: jq('#selectItemForReplacePopUpBody'), css: { width: '400px', textAlign: 'left', cursor: 'default' } });
            } else if (item.relativeCount > 0 || confirm(text('ConfirmDelete'))) {
                post({ action: 'deleteListItem', listType: kind, id: id });
            }
        }
    };
})();

EVBERA.CRM.DealMilestoneView = {
    showEditDealMilestonePanel: EVBERA.CRM.SettingsPage.showEditDealMilestonePanel,
    deleteDealMilestone: EVBERA.CRM.SettingsPage.deleteDealMilestone
};

EVBERA.CRM.ListItemView = {
    showEditItemPanel: EVBERA.CRM.SettingsPage.showEditItemPanel,
    deleteItem: EVBERA.CRM.SettingsPage.deleteItem
};
